/*
 * Handles user sign-up and sign-in against a Database1Entities context that each controller
 * instance creates. Register saves a validated User through UserRepository and redirects to Login.
 * Login looks for a row matching both name and password. On success it stores that user's Id under
 * the session key userID and redirects to the review list.
 */
using DONATE_TO_SAVE.Models;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace DONATE_TO_SAVE.Controllers
{
    public class UserController : Controller
    {
        Database1Entities de = new Database1Entities();

        public JsonResult CheckUserName(string Name)
        {
            // Returns true when no user has the name, so a taken name yields false; AllowGet lets
            // a GET request receive the JSON.
            return Json(!de.Users.Any(x => x.Name == Name), JsonRequestBehavior.AllowGet);
        }

        public ActionResult Register()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Register(User u)
        {
            if (!ModelState.IsValid)
            {
                return View(u);
            }
            new UserRepository().addUser(u);
            return RedirectToAction("Login");
        }

        public ActionResult Login()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Login(string Name, string Password)
        {
            User u = de.Users.FirstOrDefault(x => x.Name == Name && x.Password == Password);
            if (u == null)
            {
                ModelState.AddModelError("", "Wrong name or password");
                return View();
            }
            Session["userID"] = u.Id;
            return RedirectToAction("ViewReview", "Review");
        }
    }
}
