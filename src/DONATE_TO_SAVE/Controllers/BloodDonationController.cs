/*
 * Lists every stored blood donation and saves a posted donor record, both through one Entity
 * Framework context created for each controller instance.
 */
using DONATE_TO_SAVE.Models;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace DONATE_TO_SAVE.Controllers
{
    public class BloodDonationController : Controller
    {
        Database1Entities de = new Database1Entities();

        public ActionResult BloodDonation()
        {
            return View(de.BloodDonations.ToList());
        }

        [HttpPost]
        public ActionResult AddBloodDonor(BloodDonation bd)
        {
            de.BloodDonations.Add(bd);
            // The record is written here; the view then gets no model.
            de.SaveChanges();
            return View();
        }
    }
}
