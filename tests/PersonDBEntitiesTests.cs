/*
 * Tests the context's person stored procedures against a live database; xUnit makes a new
 * instance, and so a new context, for each test. Each test first inserts a row named by a fresh
 * GUID so it can find that row among older ones, which stay in the table afterward.
 */
namespace StoreEF_Example {
    using System;
    using Xunit;

    public class PersonDBEntitiesTests {
        PersonDBEntities db = new PersonDBEntities();

        int Insert() {
            var name = Guid.NewGuid().ToString();
            db.Persons_Insert(name, "F", 20);
            // Assert.Single fails unless exactly one row matches, then yields that row's ID.
            return Assert.Single(db.Persons_SelectAll(), p => p.PersonName == name && p.PersonFamily == "F" && p.PersonAge == 20).PersonID;
        }

        [Fact]
        public void InsertedPersonIsAmongSelectAll() {
            Insert();
        }

        [Fact]
        public void UpdatedPersonIsReadBackBySelectRow() {
            var id = Insert();
            db.Persons_Update(id, "N", "M", 40);
            var row = Assert.Single(db.Persons_SelectRow(id));
            Assert.Equal(("N", "M", 40), (row.PersonName, row.PersonFamily, row.PersonAge));
        }

        [Fact]
        public void DeletedPersonIsNotFound() {
            var id = Insert();
            db.Persons_DeleteRow(id);
            Assert.Empty(db.Persons_SelectRow(id));
        }

        [Fact]
        public void MainDeletesPersonOneAndInsertsAli() {
            var last = Insert();
            typeof(PersonDBEntities).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            Assert.Empty(db.Persons_SelectRow(1));
            // Requiring an ID above the one just inserted keeps an Ali row left by an earlier run
            // from passing.
            Assert.Contains(db.Persons_SelectAll(), p => p.PersonID > last && p.PersonName == "علی" && p.PersonFamily == "کریمی" && p.PersonAge == 29);
        }
    }
}
