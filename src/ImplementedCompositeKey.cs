/*
 * Composite key with hand-written value equality. Equals and GetHashCode read the same three
 * fields, so equal keys always hash alike.
 */
namespace Lantatec.Data.Tupples.Tests
{
    public class ImplementedCompositeKey
    {
        public string KeyField1 { get; set; }

        public int KeyField2 { get; set; }

        public int KeyField3 { get; set; }

        public override bool Equals(object obj)
        {
            // The as cast turns null or any other type into null, and the typed overload answers
            // null with false.
            return Equals(obj as ImplementedCompositeKey);
        }

        public bool Equals(ImplementedCompositeKey other)
        {
            if (other == null) return false;
            return ((KeyField1 == null) ? other.KeyField1 == null : KeyField1.Equals(other.KeyField1)) && 
                KeyField2 == other.KeyField2 && 
                KeyField3 == other.KeyField3;
        }

        public override int GetHashCode()
        {
            // A null KeyField1 contributes 0; with KeyField2 = 5 and KeyField3 = 3 the hash is 0 ^
            // 5 ^ 3 = 6.
            return ((KeyField1 == null) ? 0 : KeyField1.GetHashCode()) ^ KeyField2 ^ KeyField3;
        }
    }
}
