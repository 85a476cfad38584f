using System;
using System.Collections.Generic;
using System.Web;

namespace TestWeb.Models
{
    /// <summary>
    /// Holds a company row with its contacts and addresses. Neither list is created here, so both
    /// stay null unless a caller assigns them, as CompanyTempData does for its two seeded
    /// companies.
    /// </summary>
    public class Company
    {

        private Guid _id;
        private string _name;
        private List<Contact> _contact;
        private List<Address> _address;

        
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        public List<Contact> ContactCollection
        {
            get { return _contact; }
            set { _contact = value; }
        }

        public List<Address> AddressCollection
        {
            get { return _address; }
            set { _address = value; }
        }


    }
}
