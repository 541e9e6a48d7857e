/*
 * Maps a product–category pairing with a free-text description. Its identity is a composite key
 * made of the two ids.
 */
namespace Lantatec.Data.Tupples.Tests.Domain
{
    public class CategoryProductsKey : Tupple<CategoryProductsKey>
    {
        public int ProductId { get; set; }

        public int CategoryId { get; set; }
    }
    

    public class CategoryProducts
    {
        public CategoryProducts()
        {
            // Created here so the ProductId and CategoryId setters can write into it on a fresh
            // object, as the object initializer in PrepareDataBase does.
            Key = new CategoryProductsKey();
        }

        public virtual CategoryProductsKey Key { get; set; }
        
        /// <summary>
        /// Reads and writes through Key, so these properties and Key never disagree; if Key is set
        /// to null, they throw.
        /// </summary>
        public virtual int ProductId
        {
            get
            {
                return Key.ProductId;
            }
            set
            {
                Key.ProductId = value;
            }
        }

        public virtual int CategoryId
        {
            get
            {
                return Key.CategoryId;
            }
            set
            {
                Key.CategoryId = value;
            }
        }

        public virtual string CustomDescription { get; set; }

    }
}
