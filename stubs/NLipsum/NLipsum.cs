// Stand-in for the NLipsum package (not served by NuGet here): only the members that
// Core.GenerateSentence calls.
namespace NLipsum.Core
{
    using System;
    using System.Linq;

    public enum Features
    {
        Sentences
    }

    public static class Lipsums
    {
        public const string LoremIpsum =
            "Lorem ipsum dolor sit amet, consectetur adipiscing elit. " +
            "Sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. " +
            "Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat. " +
            "Duis aute irure dolor in reprehenderit in voluptate velit esse cillum dolore eu fugiat nulla pariatur. " +
            "Excepteur sint occaecat cupidatat non proident, sunt in culpa qui officia deserunt mollit anim id est laborum. " +
            "Curabitur pretium tincidunt lacus. " +
            "Nulla gravida orci a odio. " +
            "Nullam varius, turpis et commodo pharetra, est eros bibendum elit, nec luctus magna felis sollicitudin mauris. " +
            "Integer in mauris eu nibh euismod gravida. " +
            "Praesent blandit odio eu enim.";
    }

    public static class LipsumGenerator
    {
        private static readonly Random Generator = new Random();

        /// <summary>
        /// Returns count sentences picked at random from lipsum, each formatted with format, joined
        /// by a space.
        /// </summary>
        public static string Generate(int count, Features feature, string format, string lipsum)
        {
            // The feature argument is never read; this stub always returns sentences, while
            // NLipsum produces the unit the feature names.
            var sentences = lipsum.Split('.', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(sentence => sentence + ".")
                .ToArray();

            return string.Join(" ", Enumerable.Range(0, count)
                .Select(i => string.Format(format, sentences[Generator.Next(sentences.Length)])));
        }
    }
}
