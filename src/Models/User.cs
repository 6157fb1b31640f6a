/*
 * Holds one user account with derived display names and a per-project map; GeneratePassword sets
 * Password and Salt together as a salted hash.
 */
using System.Collections.Generic;

namespace MrBuggy.Models
{ 
    public class User
    {
        public int    Id        { get; set; }
        public UserStatus Status    { get; set; }
        public UserType Type      { get; set; }
        public string UserName  { get; set; }
        public string Password  { get; set; }
        public string Salt      { get; set; }
        public string FirstName { get; set; } 
        public string LastName  { get; set; }
        public string Email     { get; set; }

        /// <summary>
        /// Last name first, one space between; AutocompleteName appends the user name in
        /// parentheses.
        /// </summary>
        public string FullName        => LastName + " " + FirstName;
        public string AutocompleteName => LastName + " " + FirstName + " (" + UserName + ")";

        public Dictionary<int, ProjectUser> Projects
        {
            get { return projects; }
            set { projects = value; }
        }
        private Dictionary<int, ProjectUser> projects = new Dictionary<int, ProjectUser>();

        /// <remarks>Konstruktory</remarks>

        public User() { }
        public User(int id) => Id = id;
        /// <summary>
        /// A new Salt per call makes equal passwords hash differently; a check must redo MD5 over
        /// MainSalt plus input, then SHA1 with the stored Salt.
        /// </summary>
        public void GeneratePassword(string password)
        {
            Salt     = Ixtevex.Text.GenerateSalt();
            Password = Ixtevex.Hash.SHA1(Ixtevex.Hash.MD5(MainSalt + password) + Salt);
        }
        public const string MainSalt  = "MAIN_SALT_PLACEHOLDER";
    }
}
