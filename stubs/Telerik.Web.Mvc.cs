// Stand-in for Telerik Extensions for ASP.NET MVC, which no registry here serves: only the
// GridModel and GridActionAttribute that HomeController uses.
using System.Collections;
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    /// <summary>
    /// The rows a grid action hands back, serialized as {"Data":[...]}.
    /// </summary>
    public class GridModel
    {
        public GridModel(IEnumerable data)
        {
            Data = data;
        }

        public IEnumerable Data { get; set; }
    }

    /// <summary>
    /// Turns a view result whose model is a GridModel into the JSON of that model.
    /// </summary>
    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            ViewResult view = filterContext.Result as ViewResult;
            if (view != null && view.ViewData.Model is GridModel)
            {
                filterContext.Result = new JsonResult { Data = view.ViewData.Model };
            }
        }
    }
}
