/*
 * Times 200 million GetHashCode calls each for a hand-written key, a Tupple-based key and
 * System.Drawing.Point, all holding random values. Every result is discarded and nothing is
 * asserted, so only the run times differ between tests.
 */
namespace Lantatec.Data.Tupples.Tests
{
    using System.Drawing;

    using NUnit.Framework;

    [TestFixture]
    public class GetHashCodePerformanceTest
    {
        /// <summary>
        /// Compared against an int counter, so it must stay below int.MaxValue or the loop cannot
        /// end.
        /// </summary>
        private const double Repeat = 200000000; // 200 millions

        [SetUp]
        public void SetUp()
        {
            // Calls GetHashCode once before each test, so first-call costs such as JIT compilation
            // fall outside the test's loop.
            new AutomaticCompositeKey().GetHashCode();
        }

        /// <summary>
        /// Tests the composite class implementation of the GetHashCode method.
        /// </summary>
        [Test]
        public void ImplementedCompositeGetHashCode()
        {
            var keyField1 = FixtureUtil.CreateRandomString();
            var keyField2 = FixtureUtil.CreateRandomInt();
            var keyField3 = FixtureUtil.CreateRandomInt();

            var composite = new ImplementedCompositeKey
            {
                KeyField1 = keyField1,
                KeyField2 = keyField2,
                KeyField3 = keyField3
            };

            for (int i = 0; i < Repeat; i++)
            {
                // The same instance is hashed every time; ImplementedCompositeKey keeps no cached
                // value and recomputes the string hash and the XOR on each call.
                composite.GetHashCode();
            }
        }

        /// <summary>
        /// Tests the composite class override of the GetHashCode method.
        /// </summary>
        [Test]
        public void AutomaticCompositeGetHashCode()
        {
            var keyField1 = FixtureUtil.CreateRandomString();
            var keyField2 = FixtureUtil.CreateRandomInt();
            var keyField3 = FixtureUtil.CreateRandomInt();

            var composite = new AutomaticCompositeKey
            {
                KeyField1 = keyField1,
                KeyField2 = keyField2,
                KeyField3 = keyField3
            };

            for (int i = 0; i < Repeat; i++)
            {
                composite.GetHashCode();
            }
        }

        [Test]
        public void PointGetHashCode()
        {
            var x = FixtureUtil.CreateRandomInt();
            var y = FixtureUtil.CreateRandomInt();

            var composite = new Point(x, y);

            for (int i = 0; i < Repeat; i++)
            {
                composite.GetHashCode();
            }
        }
    }
}
