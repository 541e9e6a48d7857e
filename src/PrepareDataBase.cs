/*
 * Seeds and clears the test database through NHibernate. InsertCategories adds 10 categories and
 * InsertProducts adds 100 products. AssignCategories links every stored product to randomly chosen
 * categories, and ClearCategoryAssignment deletes all links. AssignCategories needs at least one
 * stored category, so the insert tests must run first. Each insert commits in its own transaction.
 */
namespace Lantatec.Data.Tupples.Tests
{
    using System.Collections.Generic;

    using Lantatec.Data.Tupples.Tests.Domain;

    using NHibernate;

    using NUnit.Framework;

    [TestFixture]
    public class PrepareDataBase
    {
        [Test]
        public void AssignCategories()
        {
            using (var session = Core.OpenSession())
            {
                // Criteria with no restrictions, so every stored row of each type is loaded into
                // memory.
                var products = session.CreateCriteria<Product>().List<Product>();
                var categories = session.CreateCriteria<Category>().List<Category>();
             
                foreach (var product in products)
                {
                    for (int i = 0; i < Core.GetRandom(5); i++)
                    {
                        AssignCategory(session, product, categories);
                    }
                }

                session.Flush();
            }
        }

        [Test]
        public void ClearCategoryAssignment()
        {
            using (var session = Core.OpenSession())
            {
                var assignments = session.CreateCriteria<CategoryProducts>().List<CategoryProducts>();
         

                foreach (var assignment in assignments)
                {
                    session.Delete(assignment);
                }

                // Sends the deletes queued by the loop to the database.
                session.Flush();
            }
        }

        private static void AssignCategory(ISession session, Product product, IList<Category> categories)
        {
            // GetRandom(Count) gives an index from 0 to Count - 1. With an empty list it returns 0
            // and the indexer throws.
            var category = categories[Core.GetRandom(categories.Count)];

            using (var tx = session.BeginTransaction())
            {
                var categoryProducts = new CategoryProducts
                {
                    ProductId = product.Id,
                    CategoryId = category.Id,
                    CustomDescription = Core.GenerateSentence()
                };

                // Looks the pair up by its composite key first, so drawing the same category twice
                // for one product does not save a second row with that key.
                if (session.Get<CategoryProducts>(categoryProducts.Key) == null)
                    session.Save(categoryProducts);

                tx.Commit();
            }
        }

        [Test]
        public void InsertProducts()
        {
            using (var session = Core.OpenSession())
            {
                // Guarantees there are enough products.
                for (int i = 0; i < 10 * 10; i++)
                {
                    // Runs 100 times (10 * 10); each name is three lorem-ipsum sentences.
                    var product = new Product { Name = Core.GenerateSentence(3) };

                    using (var tx = session.BeginTransaction())
                    {
                        session.Save(product);
                        tx.Commit();
                    }
                }

                session.Flush();
            }
        }

        [Test]
        public void InsertCategories()
        {
            using (var session = Core.OpenSession())
            {
                // Guarantees there are enough categories.
                for (int i = 0; i < 10; i++)
                {
                    var category = new Category { Name = Core.GenerateSentence() };

                    using (var tx = session.BeginTransaction())
                    {
                        session.Save(category);
                        tx.Commit();
                    }
                }

                session.Flush();
            }
        }
    }
}
