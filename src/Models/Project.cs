using System.Collections.Generic;

namespace MrBuggy.Models
{
    /// <summary>
    /// Project with its incident prefix, manager and member list.
    /// </summary>
    public class Project
    {
        #region Public properties
        /// <summary>
        /// Pobiera lub ustawia identyfikator projektu.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia stan projektu.
        /// </summary>
        public ProjectStatus Status { get; set; }

        /// <summary>
        /// Pobiera lub ustawia prefix identyfikatora incydentu.
        /// </summary>
        public string Prefix { get; set; }

        /// <summary>
        /// Pobiera lub ustawia nazwę projektu.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Pobiera lub ustawia opis projektu.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o menadżerze tego projektu.
        /// </summary>
        public User ProjectManager { get; set; }

        /// <summary>
        /// Pobiera lub ustawia użytkowników, którzy mają przypisany ten projekt.
        /// </summary>
        public List<ProjectUser> Users
        {
            get
            {
                return users;
            }
            // Assigning null replaces the default empty list, after which callers reading Users
            // get null.
            set
            {
                users = value;
            }
        }
        /// <summary>
        /// Starts as an empty list, so a new project can be given members without first assigning a
        /// list.
        /// </summary>
        private List<ProjectUser> users = new List<ProjectUser>();
        #endregion

        #region Constructors
        public Project()
        { }

        /// <summary>
        /// Sets only the id; Status and Prefix stay unset, and IdWhithPrefix on its incidents then
        /// shows no prefix.
        /// </summary>
        public Project(int id)
        {
            this.Id = id;
        }
        #endregion
    }
}
