using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DONATE_TO_SAVE.Controllers;
using DONATE_TO_SAVE.Models;
using Xunit;

namespace DONATE_TO_SAVE.Tests
{
    public class ControllerTests : DatabaseTest
    {
        [Fact]
        public void AnAddedBloodDonorIsInTheList()
        {
            new BloodDonationController().AddBloodDonor(new BloodDonation { Name = "Asha", Blood_Group = "O+", Phone = "555" });

            var donors = (List<BloodDonation>)((ViewResult)new BloodDonationController().BloodDonation()).Model;
            Assert.Equal(new[] { "Asha O+ 555" }, donors.Select(d => d.Name + " " + d.Blood_Group + " " + d.Phone));
        }
    }
}
