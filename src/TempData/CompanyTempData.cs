/*
 * Holds companies in memory for the life of the process, and every request reaches them through
 * one lazily created instance. The constructor seeds two companies, each with one address and one
 * contact. The controller reads GetCompanyList for the company grid and GetCompany for the contact
 * and address grids. GetCompany returns the company field, so it still returns the first seeded
 * company after DeleteCompany has taken that company out of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Linq.Expressions;
using System.Threading;
using TestWeb.Models;

namespace TestWeb.TempData
{
    public class CompanyTempData
    {
         /// <summary>
         /// This is created on the first getInstance call and shared after that.
         /// </summary>
         private static CompanyTempData _instance;

        /// <summary>
        /// This is the one company GetCompany ever returns.
        /// </summary>
        Company company = new Company();
        Company company2 = new Company();
        Address address = new Address();
        Address address2 = new Address();
        Contact contact = new Contact();
        Contact contact2 = new Contact();
        List<Company> _companyList = new List<Company>();
        
        /// <summary>
        /// These two lists become company's collections in the constructor.
        /// </summary>
        List<Address> _address = new List<Address>();
        List<Contact> _contact = new List<Contact>();

        private CompanyTempData()
        {            
            company.ID = Guid.NewGuid();
            company.Name = "HTC";            
            // The lists are held by reference, so company's Adds through ContactCollection and
            // AddressCollection below land in these fields; company2 gets lists of its own.
            company.AddressCollection = _address;
            company.ContactCollection = _contact;
            

            company2.ID = Guid.NewGuid();
            company2.Name = "Apple";
            company2.AddressCollection = new List<Address>();
            company2.ContactCollection = new List<Contact>();
            
            address.ID = Guid.NewGuid();
            address.AddressTitle = "Recipient address";
            address.AddressContent = "1F., No. 1, Sample Rd., Example Dist., Sample City 100";
            

            address2.ID = Guid.NewGuid();
            address2.AddressTitle = "Shop Address";
            address2.AddressContent = "2F., No. 2, Example St., Sample Dist., Sample City 110";
           

            contact.ID = Guid.NewGuid();
            contact.Name = "Alex Sample";
            contact.Phone1 = "0800000000";            
            contact2.ID = Guid.NewGuid();
            contact2.Name = "Jordan Example";
            contact2.Phone1 = "0200000000";

            company.AddressCollection.Add(address);
            company.ContactCollection.Add(contact);

            company2.AddressCollection.Add(address2);
            company2.ContactCollection.Add(contact2);

            _companyList.Add(company);
            _companyList.Add(company2);

        }

        public static CompanyTempData getInstance()
        {
            if (_instance == null)
            {
                // Of two first requests at once, only one instance is kept.
                Interlocked.CompareExchange(ref _instance, new CompanyTempData(), null);
            }
            // The instance returned is whichever one the exchange stored, so every caller gets the
            // same object.
            return _instance;
        }

        /// <summary>
        /// Duplicate IDs are not checked. Two companies with the same ID would make a later
        /// DeleteCompany for that ID throw.
        /// </summary>
        public void AddCompany(Company company)
        {
            _companyList.Add(company);
        }


        public void UpdateCompany(Company company)
        {

            // Every company with the matching ID is updated. Writing the ID back leaves it
            // unchanged.
            foreach (Company com in _companyList)
            {

                if (com.ID == company.ID)
                {
                    com.ID = company.ID;
                    com.Name = company.Name;
                }
            }
        }

        public void DeleteCompany(Guid ID)
        {
            // Single throws unless exactly one company matches. Remove then drops that object from
            // the list.
            _companyList.Remove(_companyList.Single(o => o.ID == ID));
        }

        public IEnumerable<Company> GetCompanyList()
        {
            // The live list is returned, so callers enumerate the store itself.
            return _companyList;
        }

        public Company GetCompany()
        {
            return company;
        }

    }
}
