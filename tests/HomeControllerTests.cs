/*
 * Exercises HomeController's grid actions by calling them directly and reading the rows they
 * return. Helpers build and read data: Add stores a company under a fresh Guid, and Rows unwraps
 * the grid rows from a result. Each test creates, edits or deletes its own rows, then checks the
 * returned list or the original objects. For companies, contacts and addresses alike, the tests
 * expect stored instances to be changed in place, an unknown ID on delete to throw, and items
 * created without an ID to stay distinct.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using TestWeb.Controllers;
using TestWeb.Models;
using Xunit;

namespace TestWeb.Tests
{
    /// <summary>
    /// Each test works on rows of its own, since every test shares the one CompanyTempData.
    /// </summary>
    public class HomeControllerTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so each test gets its own
        /// controller.
        /// </summary>
        private readonly HomeController controller = new HomeController();

        /// <summary>
        /// The action is called directly rather than through the MVC pipeline, so GridAction never
        /// swaps the ViewResult for JSON; the GridModel is still the view's model, and the cast
        /// fails if an action returns anything else.
        /// </summary>
        private static T[] Rows<T>(ActionResult result)
        {
            return ((GridModel)((ViewResult)result).Model).Data.Cast<T>().ToArray();
        }

        private Company Add(string name)
        {
            // A fresh Guid keeps this row's ID apart from rows added by other tests.
            Company company = new Company { ID = Guid.NewGuid(), Name = name };
            controller.CompanyCreate(company);
            return company;
        }

        [Fact]
        public void IndexListsTheSeededCompanies()
        {
            var companies = ((IEnumerable)((ViewResult)controller.Index()).Model).Cast<Company>().ToArray();
            Company htc = companies.Single(c => c.Name == "HTC");
            Company apple = companies.Single(c => c.Name == "Apple");
            // The two seeded companies must not share any contact or address objects.
            Assert.Empty(htc.ContactCollection.Intersect(apple.ContactCollection));
            Assert.Empty(htc.AddressCollection.Intersect(apple.AddressCollection));
        }

        [Fact]
        public void CompanyCreateAddsTheCompanyAndGivesOneWithoutIdItsOwn()
        {
            Company company = new Company { ID = Guid.NewGuid(), Name = "Added" };
            Assert.Contains(company, Rows<Company>(controller.CompanyCreate(company)));
            // Neither company sets an ID. Deleting by first.ID must leave second listed, which
            // requires the two to end up with different IDs.
            Company first = new Company { Name = "No id" };
            Company second = new Company { Name = "No id" };
            controller.CompanyCreate(first);
            controller.CompanyCreate(second);
            Assert.Contains(second, Rows<Company>(controller.CompanyDelete(first.ID)));
        }

        [Fact]
        public void CompanyIndexListsTheCompanies()
        {
            Company company = Add("Listed");
            Assert.Contains(company, Rows<Company>(controller.CompanyIndex()));
        }

        [Fact]
        public void CompanyEditRenamesOnlyThatCompany()
        {
            Company company = Add("Old");
            Company other = Add("Other");
            // The edit passes a new object with the same ID, yet the asserts read the instance Add
            // stored, so its fields must be updated in place.
            controller.CompanyEdit(new Company { ID = company.ID, Name = "New" });
            Assert.Equal("New", company.Name);
            Assert.Equal("Other", other.Name);
        }

        [Fact]
        public void CompanyDeleteRemovesItAndThrowsForAnUnknownId()
        {
            Company company = Add("Gone");
            Assert.DoesNotContain(company, Rows<Company>(controller.CompanyDelete(company.ID)));
            // The same ID is gone after the first delete, so the second delete must throw.
            Assert.Throws<InvalidOperationException>(() => controller.CompanyDelete(company.ID));
        }

        [Fact]
        public void ContactCreateEditAndDeleteChangeTheContactList()
        {
            Contact contact = new Contact { ID = Guid.NewGuid(), Name = "Bo", Phone1 = "0123" };
            Assert.Contains(contact, Rows<Contact>(controller.ContactCreate(contact)));
            // A new object with the same ID replaces both Name and Phone1, and ContactIndex must
            // then show both changes.
            controller.ContactEdit(new Contact { ID = contact.ID, Name = "Al", Phone1 = "0456" });
            Contact edited = Rows<Contact>(controller.ContactIndex()).Single(c => c.ID == contact.ID);
            Assert.Equal("Al", edited.Name);
            Assert.Equal("0456", edited.Phone1);
            Assert.DoesNotContain(contact, Rows<Contact>(controller.ContactDelete(contact.ID)));
            Contact first = new Contact { Name = "No id" };
            Contact second = new Contact { Name = "No id" };
            controller.ContactCreate(first);
            controller.ContactCreate(second);
            Assert.Contains(second, Rows<Contact>(controller.ContactDelete(first.ID)));
        }

        [Fact]
        public void AddressCreateEditAndDeleteChangeTheAddressList()
        {
            Address address = new Address { ID = Guid.NewGuid(), AddressTitle = "Home", AddressContent = "1 Road" };
            Assert.Contains(address, Rows<Address>(controller.AddressCreate(address)));
            // AddressEdit must replace both AddressTitle and AddressContent of the row with this
            // ID.
            controller.AddressEdit(new Address { ID = address.ID, AddressTitle = "Work", AddressContent = "2 Road" });
            Address edited = Rows<Address>(controller.AddressIndex()).Single(a => a.ID == address.ID);
            Assert.Equal("Work", edited.AddressTitle);
            Assert.Equal("2 Road", edited.AddressContent);
            Assert.DoesNotContain(address, Rows<Address>(controller.AddressDelete(address.ID)));
            Address first = new Address { AddressTitle = "No id" };
            Address second = new Address { AddressTitle = "No id" };
            controller.AddressCreate(first);
            controller.AddressCreate(second);
            Assert.Contains(second, Rows<Address>(controller.AddressDelete(first.ID)));
        }
    }
}
