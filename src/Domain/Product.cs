/*
 * Product entity with an Id and a Name, saved and loaded through NHibernate sessions.
 */
namespace Lantatec.Data.Tupples.Tests.Domain
{
    public class Product
    {
        public Product()
        {
        }

        public virtual int Id { get; set; }

        public virtual string Name { get; set; }
    }
}
