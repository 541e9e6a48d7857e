/*
 * A three-field key deriving from Tupple<AutomaticCompositeKey>; it declares no Equals or
 * GetHashCode of its own.
 */
namespace Lantatec.Data.Tupples.Tests
{
    public class AutomaticCompositeKey : Tupple<AutomaticCompositeKey>
    {
        public string KeyField1 { get; set; }

        public int KeyField2 { get; set; }

        public int KeyField3 { get; set; }
    }
}
