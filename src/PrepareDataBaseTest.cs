/*
 * Runs the PrepareDataBase steps in order against the database and checks each against row counts.
 * Insert checks are relative, so earlier rows don't fail them, but clearing must empty the link
 * table.
 */
namespace Lantatec.Data.Tupples.Tests
{
    using Lantatec.Data.Tupples.Tests.Domain;

    using NUnit.Framework;

    /// <summary>
    /// Runs the PrepareDataBase jobs in order and counts rows relative to before.
    /// </summary>
    [TestFixture]
    public class PrepareDataBaseTest
    {
        private static int Count<TEntity>() where TEntity : class
        {
            using (var session = Core.OpenSession())
            {
                return session.QueryOver<TEntity>().RowCount();
            }
        }

        [Test]
        public void FillsAssignsAndClears()
        {
            var prepare = new PrepareDataBase();
            var categories = Count<Category>();
            var products = Count<Product>();

            prepare.InsertCategories();
            prepare.InsertProducts();
            Assert.AreEqual(categories + 10, Count<Category>());
            Assert.AreEqual(products + 100, Count<Product>());

            prepare.AssignCategories();
            using (var session = Core.OpenSession())
            {
                var links = session.QueryOver<CategoryProducts>().List();
                Assert.IsNotEmpty(links);
                foreach (var link in links)
                {
                    // A fresh key is built here; the session hands back the instance it already
                    // loaded only if this key equals that one by value, so AreSame tests the key's
                    // equality and hashing.
                    var key = new CategoryProductsKey { ProductId = link.ProductId, CategoryId = link.CategoryId };
                    Assert.AreSame(link, session.Get<CategoryProducts>(key));
                }
            }

            prepare.ClearCategoryAssignment();
            // The check is for zero, so links that existed before the test must be removed too.
            Assert.AreEqual(0, Count<CategoryProducts>());
        }
    }
}
