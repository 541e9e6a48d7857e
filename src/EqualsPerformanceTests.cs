/*
 * Times 175 million Equals calls each for a hand-written key, a Tupple-based key and
 * System.Drawing.Point, plus a loop that compares nothing, so the run times can be set side by
 * side. Each test builds two unequal values from FixtureUtil, discards every result and asserts
 * nothing.
 */
namespace Lantatec.Data.Tupples.Tests
{
    using System.Drawing;

    using NUnit.Framework;

    [TestFixture]
    public class EqualsPerformanceTests
    {
        /// <summary>
        /// Compared against an int counter, so it must stay below int.MaxValue (2147483647) or the
        /// counter wraps negative and the loop never ends.
        /// </summary>
        public const double Repeat = 175000000; // 175 millions

        [SetUp]
        public void SetUp()
        {
            // Runs before each test, so the first Equals call on an AutomaticCompositeKey, with
            // its JIT compilation, happens before the test's loop starts.
            var key = new AutomaticCompositeKey();
            key.Equals(key);
        }

        /// <summary>
        /// Tests the composite class implementation of the Equals method.
        /// </summary>
        [Test]
        public void ImplementedCompositeKeyEquals()
        {
            var a = FixtureUtil.CreateRandomString();
            var b = FixtureUtil.CreateRandomString();
            var c = FixtureUtil.CreateRandomInt();
            var d = FixtureUtil.CreateRandomInt();
            var e = FixtureUtil.CreateRandomInt();

            var aKey = new ImplementedCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            // The KeyField1 values are two separate GUID strings, so
            // ImplementedCompositeKey.Equals returns false at its first comparison and never
            // reaches the int fields.
            var bKey = new ImplementedCompositeKey { KeyField1 = b, KeyField2 = e, KeyField3 = d };

            for (int i = 0; i < Repeat; i++)
            {
                aKey.Equals(bKey);
            }
        }

        /// <summary>
        /// Tests the composite class override of the Equals method.
        /// </summary>
        [Test]
        public void AutomaticCompositeKeyEquals()
        {
            var a = FixtureUtil.CreateRandomString();
            var b = FixtureUtil.CreateRandomString();
            var c = FixtureUtil.CreateRandomInt();
            var d = FixtureUtil.CreateRandomInt();
            var e = FixtureUtil.CreateRandomInt();

            var aKey = new AutomaticCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            // Built the same way as in ImplementedCompositeKeyEquals, so the two timings cover
            // inputs of the same shape.
            var bKey = new AutomaticCompositeKey { KeyField1 = b, KeyField2 = e, KeyField3 = d };

            for (int i = 0; i < Repeat; i++)
            {
                aKey.Equals(bKey);
            }
        }

        [Test]
        public void IntEquals()
        {
            for (int i = 0; i < Repeat; i++)
            {
                // Assigns a constant and compares nothing, so this test's time is the loop
                // overhead alone.
                var bKey = false;
            }
        }

        [Test]
        public void PointWithEqualsOperator()
        {
            var aKey = new Point(FixtureUtil.CreateRandomInt(), FixtureUtil.CreateRandomInt());
            var bKey = new Point(FixtureUtil.CreateRandomInt(), FixtureUtil.CreateRandomInt());

            for (int i = 0; i < Repeat; i++)
            {
                // Point's == compares X and Y; with random coordinates the result is almost surely
                // false.
                var a = aKey == bKey;
            }
        }

        [Test]
        public void PointWithEqualsMethod()
        {
            var aKey = new Point(FixtureUtil.CreateRandomInt(), FixtureUtil.CreateRandomInt());
            var bKey = new Point(FixtureUtil.CreateRandomInt(), FixtureUtil.CreateRandomInt());

            for (int i = 0; i < Repeat; i++)
            {
                aKey.Equals(bKey);
            }
        }
    }
}
