namespace Lantatec.Data.Tupples
{
    using System.Reflection;

    /// <summary>
    /// Base class of a composite key: two keys are equal when every public property of T is equal,
    /// and equal keys hash equally.
    /// </summary>
    public abstract class Tupple<T> where T : Tupple<T>
    {
        /// <summary>
        /// The public instance properties of T, found once per type.
        /// </summary>
        private static readonly PropertyInfo[] Properties =
            typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

        public override bool Equals(object obj)
        {
            var other = obj as T;
            if (other == null)
                return false;

            foreach (var property in Properties)
            {
                if (!Equals(property.GetValue(this), property.GetValue(other)))
                    return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 17;
                foreach (var property in Properties)
                {
                    var value = property.GetValue(this);
                    hash = hash * 31 + (value == null ? 0 : value.GetHashCode());
                }

                return hash;
            }
        }
    }
}
