using System;
using System.Web;

namespace TestWeb.Models
{
    /// <summary>
    /// Holds a contact row of a company's ContactCollection. ContactEdit copies Name and Phone1
    /// onto the stored row whose ID matches.
    /// </summary>
    public class Contact
    {

        private Guid _id;
        private string _name;
        private string _phone1;
       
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

        public string Phone1
        {
            get { return _phone1; }
            set { _phone1 = value; }
        }
      

    }
}
