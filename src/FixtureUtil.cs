/*
 * Supplies random test values: GUID text strings and non-negative ints drawn from one shared
 * Random.
 */
namespace Lantatec.Data.Tupples.Tests
{
    using System;

    public class FixtureUtil
    {
        public static readonly Random Generator = new Random();

        public static string CreateRandomString()
        {
            return Guid.NewGuid().ToString();
        }

        public static int CreateRandomInt()
        {
            return Generator.Next();
        }
    }
}
