/*
 * Describes a project's lifecycle state as an integer id with a Polish display name, using the
 * same pattern as the incident lookups. The constructor reads the name from a static table, and
 * the implicit conversion maps an int onto one of the named states. Id 0 means no state.
 */
using System.Collections.Generic;
using MrBuggy.Classes;

namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o stanie projektu.
    /// </summary>
    public class ProjectStatus : DataType
    {
        #region Constructors
        /// <summary>
        /// Id 0 gives an empty Name, and only 1 to 3 are in Items. Any other id throws from the
        /// dictionary indexer.
        /// </summary>
        public ProjectStatus(int id)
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
        /// Never throws: ids outside 1 to 3 fall back to None, so 4 becomes None with an empty
        /// Name.
        /// </summary>
        public static implicit operator ProjectStatus(int id)
        {
            switch (id)
            {
                case 0:
                    return ProjectStatus.None;
                case 1:
                    return ProjectStatus.Inactive;
                case 2:
                    return ProjectStatus.Active;
                case 3:
                    return ProjectStatus.Deleted;
                default:
                    return ProjectStatus.None;
            }
        }
        #endregion

        #region Static properties
        public static ProjectStatus None
        {
            get { return new ProjectStatus(0); }
        }
    
        public static ProjectStatus Inactive
        {
            get { return new ProjectStatus(1); }
        }

        public static ProjectStatus Active
        {
            get { return new ProjectStatus(2); }
        }

        public static ProjectStatus Deleted
        {
            get { return new ProjectStatus(3); }
        }
        #endregion

        #region Static variables
        static Dictionary<int, string> items = new Dictionary<int, string>() 
        {
            { 1, "Nieaktywny" },
            { 2, "Aktywny" },
            { 3, "Usunięty" }
        };
        #endregion
    }
}
