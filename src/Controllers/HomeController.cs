/*
 * Backs a page of Telerik grids over an in-memory store. Index renders the company list, and each
 * POST action changes the shared CompanyTempData singleton, then returns the whole affected list
 * wrapped in a GridModel so the grid redraws from the store. The contact and address actions
 * always work on the company that GetCompany returns, which is the first seeded company, whatever
 * row the page has selected. Every action fetches the singleton again rather than holding it in a
 * field.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TestWeb.Models;
using TestWeb.TempData;
using Telerik.Web.Mvc;


namespace TestWeb.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            // The view gets the raw company list here, not a GridModel, as its model for the first
            // render.
            return View(CompanyTempData.getInstance().GetCompanyList());
        }

        /// <summary>
        /// The grid posts here to rebind, and it gets the current company list as a GridModel.
        /// </summary>
        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult CompanyIndex()
        {
            return View(new GridModel(CompanyTempData.getInstance().GetCompanyList()));
            
        }

        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult CompanyCreate(Company company)
        {
            // A row posted without an ID gets one of its own, so that edit and delete reach it alone.
            if (company.ID == Guid.Empty)
            {
                company.ID = Guid.NewGuid();
            }
            CompanyTempData.getInstance().AddCompany(company);
            // Each change returns the full list rather than the single row, so the grid shows the
            // store as it now stands.
            return View(new GridModel(CompanyTempData.getInstance().GetCompanyList()));
        }


        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult CompanyEdit(Company company)
        {
            // Only the name is copied onto the stored row with the same ID, and any collections on
            // the posted company are ignored.
            CompanyTempData.getInstance().UpdateCompany(company);
            return View(new GridModel(CompanyTempData.getInstance().GetCompanyList()));
        }



        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult CompanyDelete(Guid id)
        {
            // DeleteCompany uses Single, so an id that matches no company, or more than one,
            // throws instead of returning the list.
            CompanyTempData.getInstance().DeleteCompany(id);
            return View(new GridModel(CompanyTempData.getInstance().GetCompanyList()));
        }


        //------------------Contact
        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ContactIndex()
        {
            // The contacts always come from GetCompany, which is the first seeded company.
            return View(new GridModel(CompanyTempData.getInstance().GetCompany().ContactCollection));

        }

        [GridAction]        
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ContactCreate(Contact contact)
        {
            // As with companies, a posted contact with an empty ID gets a new Guid before it is
            // stored.
            if (contact.ID == Guid.Empty)
            {
                contact.ID = Guid.NewGuid();
            }
            CompanyTempData.getInstance().GetCompany().ContactCollection.Add(contact);
            return View(new GridModel(CompanyTempData.getInstance().GetCompany().ContactCollection));
        }


        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ContactEdit(Contact contact)
        {
            // Name and Phone1 are copied onto every stored contact whose ID matches. An unknown ID
            // changes nothing.
            foreach (Contact con in CompanyTempData.getInstance().GetCompany().ContactCollection)
            {
                if (con.ID == contact.ID)
                {
                    con.Name = contact.Name;
                    con.Phone1 = contact.Phone1;
                }
            }
            return View(new GridModel(CompanyTempData.getInstance().GetCompany().ContactCollection));
        }



        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ContactDelete(Guid id)
        {
            // RemoveAll removes every match. An unknown id removes nothing and does not throw,
            // unlike CompanyDelete.
            CompanyTempData.getInstance().GetCompany().ContactCollection.RemoveAll(o => o.ID == id);
            return View(new GridModel(CompanyTempData.getInstance().GetCompany().ContactCollection));
        }

        //----------------Address
        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult AddressIndex()
        {
            // The addresses come from the same fixed company as the contacts.
            return View(new GridModel(CompanyTempData.getInstance().GetCompany().AddressCollection));

        }

        [GridAction]        
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult AddressCreate(Address address)
        {
            // An address posted with an empty ID gets a new Guid, so edit and delete can find it.
            if (address.ID == Guid.Empty)
            {
                address.ID = Guid.NewGuid();
            }
            CompanyTempData.getInstance().GetCompany().AddressCollection.Add(address);
            return View(new GridModel(CompanyTempData.getInstance().GetCompany().AddressCollection));
        }


        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult AddressEdit(Address address)
        {
            // Only the title and content are copied, onto each stored address with the same ID.
            foreach (Address add in CompanyTempData.getInstance().GetCompany().AddressCollection)
            {
                if (add.ID == address.ID)
                {
                    add.AddressTitle = address.AddressTitle;
                    add.AddressContent = address.AddressContent;
                }
            }
            return View(new GridModel(CompanyTempData.getInstance().GetCompany().AddressCollection));
        }



        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult AddressDelete(Guid id)
        {
            // An id that matches no address removes nothing and does not throw.
            CompanyTempData.getInstance().GetCompany().AddressCollection.RemoveAll(o => o.ID == id);
            return View(new GridModel(CompanyTempData.getInstance().GetCompany().AddressCollection));
        }


        /// <summary>
        /// About renders its view without a model.
        /// </summary>
        public ActionResult About()
        {
            return View();
        }
    }
}
