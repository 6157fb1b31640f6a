/*
 * Links a user to a project together with the role that user holds there, and defines that role as
 * a lookup type. ProjectUser only stores the three references. ProjectRole pairs an id with a
 * Polish name from a static table, where 0 means no role, and converts implicitly from int.
 */
using System.Collections.Generic;
using MrBuggy.Classes;

namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o powiązaniu użytkownika i projektu.
    /// </summary>
    public class ProjectUser
    {
        #region Public variables
        /// <summary>
        /// Pobiera lub ustawia informacje o projekcie.
        /// </summary>
        public Project Project { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o użytkowniku.
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o roli, jaką przyporządkowano użytkownikowi.
        /// </summary>
        public ProjectRole Role { get; set; }
        #endregion

        #region Constructors
        public ProjectUser()
        { }

        /// <summary>
        /// Leaves Role null, so code reading Role.Id on such a link throws until a role is
        /// assigned.
        /// </summary>
        public ProjectUser(Project project, User user)
        {
            this.Project = project;
            this.User = user;
        }

        public ProjectUser(Project project, User user, ProjectRole role)
        {
            this.Project = project;
            this.User = user;
            this.Role = role;
        }
        #endregion
    }

    /// <summary>
    /// Klasa przechowująca informacje o rolach w projekcie.
    /// </summary>
    public class ProjectRole : DataType
    {
        #region Constructors
        /// <summary>
        /// Id 0 gives an empty Name, and ids 1 to 3 are read from Items. Any other id throws from
        /// the dictionary indexer.
        /// </summary>
        public ProjectRole(int id)
        {
            Id = id;
            Name = id == 0 ? string.Empty : Items[id];
        }
        #endregion

        #region Public properties
        public static Dictionary<int, string> Items
        {
            get
            {
                return items;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Maps 1 to ProjectManager, 2 to Tester and 3 to Mender. Any other int, including negative
        /// ones, yields None rather than an exception.
        /// </summary>
        public static implicit operator ProjectRole(int id)
        {
            switch (id)
            {
                case 0:
                    return ProjectRole.None;
                case 1:
                    return ProjectRole.ProjectManager;
                case 2:
                    return ProjectRole.Tester;
                case 3:
                    return ProjectRole.Mender;
                default:
                    return ProjectRole.None;
            }
        }
        #endregion

        #region Static properties
        /// <summary>
        /// Each read returns a new instance, so two reads are distinct objects that share only the
        /// Id.
        /// </summary>
        public static ProjectRole None
        {
            get { return new ProjectRole(0); }
        }
    
        public static ProjectRole ProjectManager
        {
            get { return new ProjectRole(1); }
        }

        public static ProjectRole Tester
        {
            get { return new ProjectRole(2); }
        }

        public static ProjectRole Mender
        {
            get { return new ProjectRole(3); }
        }
        #endregion

        #region Static variables
        static Dictionary<int, string> items = new Dictionary<int, string>() 
        {
            { 1, "Menadżer projektu" },
            { 2, "Tester" },
            { 3, "Naprawiacz" }
        };
        #endregion
    }
}
