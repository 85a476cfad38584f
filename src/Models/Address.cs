/*
 * Holds one address row of a company's AddressCollection. Its ID is the key that AddressEdit and
 * AddressDelete match, and it is filled in when it is posted empty.
 */
using System;
using System.Web;

namespace TestWeb.Models
{
    public class Address
    {

        private Guid _id;
        private string _addressTitle;
        private string _addressContent;


        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string AddressTitle
        {
            get { return _addressTitle; }
            set { _addressTitle = value; }
        }


        public string AddressContent
        {
            get { return _addressContent; }
            set { _addressContent = value; }
        }
    }
}
