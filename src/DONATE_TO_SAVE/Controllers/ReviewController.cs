/*
 * Lists all reviews and accepts new ones only from a logged-in session, stamping each with the
 * session's user before saving and redirecting back to the list.
 */
using DONATE_TO_SAVE.Models;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace DONATE_TO_SAVE.Controllers
{
    public class ReviewController : Controller
    {
        Database1Entities de = new Database1Entities();
        
        public ActionResult ViewReview()
        {
            return View(de.Reviews.ToList());
        }

        [HttpPost]
        public ActionResult AddReview(Review r)
        {
            if (Session["userID"] == null)
            {
                return RedirectToAction("Login", "User");
            }
            r.User_Id = (int)Session["userID"];
            // First throws if no user row has the session's id.
            r.User = de.Users.First(x => x.Id == r.User_Id);
            de.Reviews.Add(r);
            de.SaveChanges();
            return RedirectToAction("ViewReview");
        }
    }
}
