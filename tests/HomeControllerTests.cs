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
    }
}
