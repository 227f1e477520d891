/*
 * Registers the single default route at startup, so a bare site address opens BloodDonation's
 * BloodDonation action.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace DONATE_TO_SAVE
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "BloodDonation", action = "BloodDonation", id = UrlParameter.Optional });
        }
    }
}
