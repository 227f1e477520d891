/*
 * A site account with contact details and a type, plus collections of everything the user has
 * created. Data annotations supply the MVC form validation for registration.
 */
namespace DONATE_TO_SAVE.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    
    public partial class User
    {
        /// <summary>
        /// Empty sets keep the navigation collections non-null on a new user.
        /// </summary>
        public User()
        {
            this.Stories = new HashSet<Story>();
            this.Donations = new HashSet<Donation>();
            this.ServiceDonation1 = new HashSet<ServiceDonation1>();
            this.Messages = new HashSet<Message>();
            this.Replies = new HashSet<Reply>();
            this.Families = new HashSet<Family>();
            this.Tasks = new HashSet<Task>();
        }
    
        public int Id { get; set; }
        /// <summary>
        /// Remote validation runs in the browser, calling the CheckUserName action on the User
        /// controller with the Name field; it is not checked again on the server by this attribute.
        /// </summary>
        [Remote("CheckUserName", "User", AdditionalFields = "Name", ErrorMessage = "Username Already Exists!")]
        [Required(ErrorMessage="Required")]
        public string Name { get; set; }
        [Required(ErrorMessage = "Required")]
        
        [DataType(DataType.EmailAddress)]
        public string Email { get; set; }
        [Required(ErrorMessage = "Required")]
        
        public string Password { get; set; }
        /// <summary>
        /// No annotations, so any value, including null, passes validation.
        /// </summary>
        public string User_Type { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// Range applies to the string by converting it to a number: "12345678901" passes, while
        /// "123456789012" or any text that is not a number fails.
        /// </summary>
        [Range(0, 99999999999)]
        [Required(ErrorMessage = "Required")]
        public string Phone { get; set; }
        [Required(ErrorMessage = "Required")]
        public string Address { get; set; }
    
        public virtual ICollection<Story> Stories { get; set; }
        public virtual ICollection<Donation> Donations { get; set; }
        public virtual ICollection<ServiceDonation1> ServiceDonation1 { get; set; }
        public virtual ICollection<Message> Messages { get; set; }
        public virtual ICollection<Reply> Replies { get; set; }
        public virtual ICollection<Family> Families { get; set; }
        public virtual ICollection<Task> Tasks { get; set; }
    }
}
