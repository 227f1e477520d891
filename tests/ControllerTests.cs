/*
 * Drives the MVC controllers directly against the test database. Each controller passed through
 * WithSession gets the same fake HTTP context, so all of them in one test share its
 * dictionary-backed session. Actions are called as plain methods and their results are cast to the
 * expected result type, so a wrong result type fails the test with a cast exception. Form posts
 * are simulated by Bind, which runs the default model binder so that ModelState carries validation
 * errors just as it would before a real action.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DONATE_TO_SAVE.Controllers;
using DONATE_TO_SAVE.Models;
using Xunit;

namespace DONATE_TO_SAVE.Tests
{
    public class ControllerTests : DatabaseTest
    {
        class FakeSession : HttpSessionStateBase
        {
            Dictionary<string, object> items = new Dictionary<string, object>();
            public override object this[string name]
            {
                // Returns null for a key that was never set, so a missing userID reads as logged
                // out instead of throwing.
                get { return items.ContainsKey(name) ? items[name] : null; }
                set { items[name] = value; }
            }
        }

        class FakeGetRequest : HttpRequestBase
        {
            /// <summary>
            /// A fixed GET method lets the tests ask which actions a GET request may select.
            /// </summary>
            public override string HttpMethod { get { return "GET"; } }
        }

        class FakeHttpContext : HttpContextBase
        {
            /// <summary>
            /// One session per context; xUnit builds a new test class instance for each test, so
            /// each test starts logged out.
            /// </summary>
            HttpSessionStateBase session = new FakeSession();
            public override HttpSessionStateBase Session { get { return session; } }
            public override HttpRequestBase Request { get { return new FakeGetRequest(); } }
        }

        HttpContextBase http = new FakeHttpContext();

        T WithSession<T>(T c) where T : Controller
        {
            // Attaching the shared context is what gives the controller a Session and a Request.
            c.ControllerContext = new ControllerContext(http, new RouteData(), c);
            return c;
        }

        // Binds and validates the posted form into a User as MVC's model binding does before an action runs.
        static User Bind(Controller c, string form)
        {
            var values = HttpUtility.ParseQueryString(form);
            return (User)new DefaultModelBinder().BindModel(c.ControllerContext, new ModelBindingContext
            {
                ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(User)),
                ModelState = c.ModelState,
                ValueProvider = new NameValueCollectionValueProvider(values, CultureInfo.InvariantCulture)
            });
        }

        [Fact]
        public void LoginSetsTheSessionOnlyWithTheRightPasswordAndTheUserAddsAReview()
        {
            int ann = AddUser("ann", "secret").Id;
            // Before login the review is not kept, and the redirect goes to User/Login.
            var anonymous = (RedirectToRouteResult)WithSession(new ReviewController()).AddReview(new Review { Reviews = "early" });
            Assert.Equal("User/Login", anonymous.RouteValues["controller"] + "/" + anonymous.RouteValues["action"]);
            // A wrong password gives back the form view and leaves userID unset.
            Assert.IsType<ViewResult>(WithSession(new UserController()).Login("ann", "wrong"));
            Assert.Null(http.Session["userID"]);
            var login = (RedirectToRouteResult)WithSession(new UserController()).Login("ann", "secret");
            Assert.Equal(ann, http.Session["userID"]);
            Assert.Equal("Review/ViewReview", login.RouteValues["controller"] + "/" + login.RouteValues["action"]);

            WithSession(new ReviewController()).AddReview(new Review { Reviews = "great" });
            var reviews = (List<Review>)((ViewResult)new ReviewController().ViewReview()).Model;
            // Only the review posted after login appears, and it is attributed to ann through the
            // session's userID.
            Assert.Equal(new[] { "great ann" }, reviews.Select(r => r.Reviews + " " + r.User.Name));
        }

        [Fact]
        public void RegisterSavesAValidUserAndShowsTheFormAgainForAnEmptyField()
        {
            var invalid = WithSession(new UserController());
            var result = (ViewResult)invalid.Register(Bind(invalid, "Name=ann&Email=a@b.org&Password=pw&Phone=123&Address="));
            // The empty Address fails validation during binding, so Register returns the view and
            // saves nothing.
            Assert.Equal("Required", result.ViewData.ModelState["Address"].Errors.Single().ErrorMessage);
            Assert.Empty(new UserRepository().getAll());

            var valid = WithSession(new UserController());
            Assert.IsType<RedirectToRouteResult>(valid.Register(Bind(valid, "Name=ann&Email=a@b.org&Password=pw&Phone=123&Address=Street")));
            Assert.Equal("Street", new UserRepository().getAll().Single().Address);
        }

        [Fact]
        public void CheckUserNameIsFalseForATakenNameAndTrueForAFreeOne()
        {
            AddUser("ann");
            var taken = new UserController().CheckUserName("ann");
            Assert.Equal(JsonRequestBehavior.AllowGet, taken.JsonRequestBehavior);
            // ann already exists, so her name is reported as unavailable.
            Assert.Equal(false, taken.Data);
            Assert.Equal(true, new UserController().CheckUserName("bob").Data);
        }

        [Fact]
        public void OpeningAnAddingActionWithGetFindsNoAction()
        {
            // FindAction returns null when no overload of the action accepts the request's GET
            // method.
            Assert.Null(new ReflectedControllerDescriptor(typeof(BloodDonationController)).FindAction(WithSession(new BloodDonationController()).ControllerContext, "AddBloodDonor"));
            Assert.Null(new ReflectedControllerDescriptor(typeof(ReviewController)).FindAction(WithSession(new ReviewController()).ControllerContext, "AddReview"));
        }

        [Fact]
        public void AnAddedBloodDonorIsInTheList()
        {
            // One controller saves the donor and a fresh one reads it back, so the list comes from
            // the database.
            new BloodDonationController().AddBloodDonor(new BloodDonation { Name = "Asha", Blood_Group = "O+", Phone = "555" });

            var donors = (List<BloodDonation>)((ViewResult)new BloodDonationController().BloodDonation()).Model;
            Assert.Equal(new[] { "Asha O+ 555" }, donors.Select(d => d.Name + " " + d.Blood_Group + " " + d.Phone));
        }
    }
}
