/*
 * Checks the value semantics of both key types with the same fixtures. Two keys built from
 * identical values must be equal and hash alike. A key with a null string and a key with other
 * values must differ from them and from each other. The last test checks that an
 * AutomaticCompositeKey equals neither null nor an ImplementedCompositeKey holding the same field
 * values.
 */
namespace Lantatec.Data.Tupples.Tests
{
    using NUnit.Framework;

    [TestFixture]
    public class TuppleComparisonTest
    {

        [Test]
        public void ImplementedCompositeKeyEquals()
        {
            var a = FixtureUtil.CreateRandomString();
            var b = FixtureUtil.CreateRandomString();
            var c = FixtureUtil.CreateRandomInt();
            var d = FixtureUtil.CreateRandomInt();
            var e = FixtureUtil.CreateRandomInt();
            // aSame and aSame2 are separate objects with identical fields, so they pass AreEqual
            // only through value equality, not reference identity.
            var aSame = new ImplementedCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            var aSame2 = new ImplementedCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            // withNull uses d and e for the int fields while different uses e and d, so the two
            // differ in KeyField1 and in the order of the ints.
            var withNull = new ImplementedCompositeKey { KeyField1 = null, KeyField2 = d, KeyField3 = e };
            var different = new ImplementedCompositeKey { KeyField1 = b, KeyField2 = e, KeyField3 = d };

            // Equals Assertions
            Assert.AreEqual(aSame, aSame);
            // NUnit's AreEqual falls back on Equals here. For ImplementedCompositeKey, that
            // compares KeyField1 with string equality and the ints with ==.
            Assert.AreEqual(aSame, aSame2);
            Assert.AreEqual(aSame2, aSame2);
            // A null KeyField1 on both sides counts as equal, because the typed Equals checks for
            // null before calling KeyField1.Equals.
            Assert.AreEqual(withNull, withNull);
            Assert.AreEqual(different, different);
            
            // aSame holds a GUID string where withNull holds null, so the first operand of the &&
            // chain is already false.
            Assert.AreNotEqual(aSame, withNull);
            Assert.AreNotEqual(aSame, different);
            Assert.AreNotEqual(aSame2, withNull);
            Assert.AreNotEqual(aSame2, different);
            // Both directions stop at KeyField1, because null and a GUID string are unequal
            // whichever side is null.
            Assert.AreNotEqual(withNull, different);
        }

        [Test]
        public void ImplementedCompositeKeyGetHashCode()
        {
            var a = FixtureUtil.CreateRandomString();
            var b = FixtureUtil.CreateRandomString();
            var c = FixtureUtil.CreateRandomInt();
            var d = FixtureUtil.CreateRandomInt();
            var e = FixtureUtil.CreateRandomInt();
            var aSame = new ImplementedCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            var aSame2 = new ImplementedCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            var withNull = new ImplementedCompositeKey { KeyField1 = null, KeyField2 = d, KeyField3 = e };
            var different = new ImplementedCompositeKey { KeyField1 = b, KeyField2 = e, KeyField3 = d };

            // GetHashCode Assertions
            Assert.AreEqual(aSame.GetHashCode(), aSame.GetHashCode());
            // Only equal pairs are checked; differing keys need not hash differently, and swapping
            // KeyField2 and KeyField3 leaves the XOR-based hash unchanged.
            Assert.AreEqual(aSame.GetHashCode(), aSame2.GetHashCode());
            Assert.AreEqual(aSame2.GetHashCode(), aSame2.GetHashCode());
            Assert.AreEqual(withNull.GetHashCode(), withNull.GetHashCode());
            Assert.AreEqual(different.GetHashCode(), different.GetHashCode());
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
            var aSame = new AutomaticCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            var aSame2 = new AutomaticCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            var withNull = new AutomaticCompositeKey { KeyField1 = null, KeyField2 = d, KeyField3 = e };
            var different = new AutomaticCompositeKey { KeyField1 = b, KeyField2 = e, KeyField3 = d };

            // Equals Assertions
            Assert.AreEqual(aSame, aSame);
            // Repeats the assertions made for ImplementedCompositeKey, now resting on whatever
            // Equals AutomaticCompositeKey inherits, since it declares none.
            Assert.AreEqual(aSame, aSame2);
            Assert.AreEqual(aSame2, aSame2);
            Assert.AreEqual(withNull, withNull);
            Assert.AreEqual(different, different);

            Assert.AreNotEqual(aSame, withNull);
            Assert.AreNotEqual(aSame, different);
            Assert.AreNotEqual(aSame2, withNull);
            Assert.AreNotEqual(aSame2, different);
            Assert.AreNotEqual(withNull, different);
        }

        /// <summary>
        /// Tests the composite class override of the GetHashCode method.
        /// </summary>
        [Test]
        public void AutomaticCompositeKeyGetHashCode()
        {
            var a = FixtureUtil.CreateRandomString();
            var b = FixtureUtil.CreateRandomString();
            var c = FixtureUtil.CreateRandomInt();
            var d = FixtureUtil.CreateRandomInt();
            var e = FixtureUtil.CreateRandomInt();
            var aSame = new AutomaticCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            var aSame2 = new AutomaticCompositeKey { KeyField1 = a, KeyField2 = c, KeyField3 = d };
            var withNull = new AutomaticCompositeKey { KeyField1 = null, KeyField2 = d, KeyField3 = e };
            var different = new AutomaticCompositeKey { KeyField1 = b, KeyField2 = e, KeyField3 = d };

            // GetHashCode Assertions
            Assert.AreEqual(aSame.GetHashCode(), aSame.GetHashCode());
            // Passes only if the inherited GetHashCode depends on field values rather than object
            // identity, because aSame and aSame2 are separate instances.
            Assert.AreEqual(aSame.GetHashCode(), aSame2.GetHashCode());
            Assert.AreEqual(aSame2.GetHashCode(), aSame2.GetHashCode());
            Assert.AreEqual(withNull.GetHashCode(), withNull.GetHashCode());
            Assert.AreEqual(different.GetHashCode(), different.GetHashCode());
        }

        [Test]
        public void AutomaticCompositeKeyNotEqualToNullOrOtherType()
        {
            // Fixed literal values make the ImplementedCompositeKey below match field by field,
            // leaving the type as the only difference.
            var key = new AutomaticCompositeKey { KeyField1 = "a", KeyField2 = 1, KeyField3 = 2 };

            Assert.IsFalse(key.Equals(null));
            // Requires the inherited Equals to reject an object of another type even when all
            // three property values match.
            Assert.IsFalse(key.Equals(new ImplementedCompositeKey { KeyField1 = "a", KeyField2 = 1, KeyField3 = 2 }));
        }
    }
}
