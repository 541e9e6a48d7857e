/*
 * Builds one NHibernate session factory on first use and shares random numbers and lorem-ipsum
 * text with the tests. The factory comes from the default configuration plus the mappings in this
 * assembly. OpenSession calls Initialize before it uses Factory, so callers need no separate setup
 * step.
 */
namespace Lantatec.Data.Tupples.Tests
{
    using System;

    using NHibernate;
    using NHibernate.Cfg;

    using NLipsum.Core;

    public class Core
    {
        /// <summary>
        /// Random number generator. Used because it is expensive to create new ones.
        /// </summary>
        private static readonly Random Generator = new Random();

        /// <summary>
        /// Set only after BuildSessionFactory returns. If configuration throws, the flag stays
        /// false and the next call tries again.
        /// </summary>
        private static bool _initialized;

        /// <summary>
        /// NHibernate Session Factory Getter and Setter
        /// </summary>
        public static ISessionFactory Factory { get; private set; }

        public static ISession OpenSession()
        {
            Initialize();

            return Factory.OpenSession();
        }

        public static void Initialize()
        {
            if (_initialized)
                return;

            var configuration = new Configuration();

            configuration.Configure();
            configuration.AddAssembly(System.Reflection.Assembly.GetExecutingAssembly());

            Factory = configuration.BuildSessionFactory();

            _initialized = true;
        }

        /// <summary>
        /// Returns a value from 0 to max - 1, so GetRandom(5) gives 0..4; max 0 returns 0.
        /// </summary>
        public static int GetRandom(int max)
        {
            return Generator.Next(max);
        }


        public static string GenerateSentence()
        {
            return GenerateSentence(1);
        }

        public static string GenerateSentence(int count)
        {
            // Returns count lorem-ipsum sentences formatted through "{0}".
            return LipsumGenerator.Generate(count, Features.Sentences, "{0}", Lipsums.LoremIpsum);
        }
    }
}
