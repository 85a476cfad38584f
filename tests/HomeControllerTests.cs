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
        private readonly HomeController controller = new HomeController();

        private static T[] Rows<T>(ActionResult result)
        {
            return ((GridModel)((ViewResult)result).Model).Data.Cast<T>().ToArray();
        }

        private Company Add(string name)
        {
            Company company = new Company { ID = Guid.NewGuid(), Name = name };
            controller.CompanyCreate(company);
            return company;
        }

        [Fact]
        public void IndexListsTheSeededCompanies()
        {
            var names = ((IEnumerable)((ViewResult)controller.Index()).Model).Cast<Company>().Select(c => c.Name);
            Assert.Contains("HTC", names);
            Assert.Contains("Apple", names);
        }

        [Fact]
        public void CompanyCreateAddsTheCompany()
        {
            Company company = new Company { ID = Guid.NewGuid(), Name = "Added" };
            Assert.Contains(company, Rows<Company>(controller.CompanyCreate(company)));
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
            controller.CompanyEdit(new Company { ID = company.ID, Name = "New" });
            Assert.Equal("New", company.Name);
            Assert.Equal("Other", other.Name);
        }

        [Fact]
        public void CompanyDeleteRemovesItAndThrowsForAnUnknownId()
        {
            Company company = Add("Gone");
            Assert.DoesNotContain(company, Rows<Company>(controller.CompanyDelete(company.ID)));
            Assert.Throws<InvalidOperationException>(() => controller.CompanyDelete(company.ID));
        }

        [Fact]
        public void ContactCreateEditAndDeleteChangeTheContactList()
        {
            Contact contact = new Contact { ID = Guid.NewGuid(), Name = "Bo", Phone1 = "0123" };
            Assert.Contains(contact, Rows<Contact>(controller.ContactCreate(contact)));
            controller.ContactEdit(new Contact { ID = contact.ID, Name = "Al", Phone1 = "0456" });
            Contact edited = Rows<Contact>(controller.ContactIndex()).Single(c => c.ID == contact.ID);
            Assert.Equal("Al", edited.Name);
            Assert.Equal("0456", edited.Phone1);
            Assert.DoesNotContain(contact, Rows<Contact>(controller.ContactDelete(contact.ID)));
        }

        [Fact]
        public void AddressCreateEditAndDeleteChangeTheAddressList()
        {
            Address address = new Address { ID = Guid.NewGuid(), AddressTitle = "Home", AddressContent = "1 Road" };
            Assert.Contains(address, Rows<Address>(controller.AddressCreate(address)));
            controller.AddressEdit(new Address { ID = address.ID, AddressTitle = "Work", AddressContent = "2 Road" });
            Address edited = Rows<Address>(controller.AddressIndex()).Single(a => a.ID == address.ID);
            Assert.Equal("Work", edited.AddressTitle);
            Assert.Equal("2 Road", edited.AddressContent);
            Assert.DoesNotContain(address, Rows<Address>(controller.AddressDelete(address.ID)));
        }
    }
}
