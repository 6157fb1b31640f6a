/*
 * Defines the incident record and two lookup types for its priority and status. IncidentPriority
 * and IncidentStatus each pair an integer id with a Polish display name taken from a static
 * dictionary. Either type can be built from an int through its constructor or through an implicit
 * conversion. Incident holds references to its project, its users, its environment, component and
 * version, and these two lookup objects. It derives a prefixed display id from its project. Id 0
 * stands for no value and gets an empty name.
 */
using System.Collections.Generic;
using MrBuggy.Classes;

namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o priorytecie incydentu.
    /// </summary>
    public class IncidentPriority : DataType
    {
        #region Constructors
        /// <summary>
        /// Id 0 gives an empty Name without touching the dictionary. Any other id must be a key of
        /// Items (1 to 6), or the dictionary indexer throws KeyNotFoundException. So new
        /// IncidentPriority(7) fails, while the implicit conversion below turns 7 into None.
        /// </summary>
        public IncidentPriority(int id)
        {
            Id = id;
            Name = id == 0 ? string.Empty : Items[id];
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Lets an int be assigned where an IncidentPriority is expected; for example,
        /// IncidentPriority p = 4; gives the High object with Name "Wysoki". Unlike the constructor
        /// it never throws: negative or unknown ids fall to the default branch and yield None.
        /// </summary>
        public static implicit operator IncidentPriority(int id)
        {
            switch (id)
            {
                case 0:
                    return IncidentPriority.None;
                case 1:
                    return IncidentPriority.Trivial;
                case 2:
                    return IncidentPriority.Low;
                case 3:
                    return IncidentPriority.Normal;
                case 4:
                    return IncidentPriority.High;
                case 5:
                    return IncidentPriority.Criticial;
                case 6:
                    return IncidentPriority.Blocker;
                default:
                    return IncidentPriority.None;
            }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Exposes the shared id-to-name table itself, not a copy. Entries added or changed through
        /// it affect every later construction and every name lookup.
        /// </summary>
        public static Dictionary<int, string> Items
        {
            get
            {
                return items;
            }
        }
        #endregion

        #region Static properties
        /// <summary>
        /// Each of these properties builds a new object on every read, so two reads of Trivial are
        /// distinct instances with the same Id. The code in this program compares these lookups by
        /// Id.
        /// </summary>
        public static IncidentPriority None
        {
            get { return new IncidentPriority(0); }
        }
    
        public static IncidentPriority Trivial
        {
            get { return new IncidentPriority(1); }
        }

        public static IncidentPriority Low
        {
            get { return new IncidentPriority(2); }
        }

        public static IncidentPriority Normal
        {
            get { return new IncidentPriority(3); }
        }

        public static IncidentPriority High
        {
            get { return new IncidentPriority(4); }
        }

        public static IncidentPriority Criticial
        {
            get { return new IncidentPriority(5); }
        }

        public static IncidentPriority Blocker
        {
            get { return new IncidentPriority(6); }
        }
        #endregion

        #region Static variables
        /// <summary>
        /// Keys run from 1 to 6 with no entry for 0, because the constructor handles 0 itself. This
        /// table must hold a key for every non-zero id a caller may pass to the constructor.
        /// </summary>
        static Dictionary<int, string> items = new Dictionary<int, string>() 
        {
            { 1, "Trywialny" },
            { 2, "Niski" },
            { 3, "Normalny" },
            { 4, "Wysoki" },
            { 5, "Krytyczny" },
            { 6, "Bloker" }
        };
        #endregion
    }


    /// <summary>
    /// Klasa przechowująca informacje o stanie incydentu.
    /// </summary>
    public class IncidentStatus : DataType
    {
        #region Constructors
        /// <summary>
        /// Same rule as for priority: id 0 yields an empty Name, and ids 1 to 11 are looked up in
        /// Items. Any other id throws from the dictionary indexer.
        /// </summary>
        public IncidentStatus(int id)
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
        /// Maps 0 to 11 onto the matching named status and everything else to None. For example, a
        /// stored value of 8 becomes CloseFixed with Name "Zamknięty (naprawiony)", while 12
        /// silently becomes None with an empty Name.
        /// </summary>
        public static implicit operator IncidentStatus(int id)
        {
            switch (id)
            {
                case 0:
                    return IncidentStatus.None;
                case 1:
                    return IncidentStatus.New;
                case 2:
                    return IncidentStatus.InfoNeeded;
                case 3:
                    return IncidentStatus.Duplicate;
                case 4:
                    return IncidentStatus.NoRequirement;
                case 5:
                    return IncidentStatus.Fixing;
                case 6:
                    return IncidentStatus.Resolved;
                case 7:
                    return IncidentStatus.Retest;
                case 8:
                    return IncidentStatus.CloseFixed;
                case 9:
                    return IncidentStatus.CloseDuplicate;
                case 10:
                    return IncidentStatus.CloseNoRequirement;
                case 11:
                    return IncidentStatus.Question;
                default:
                    return IncidentStatus.None;
            }
        }
        #endregion

        #region Static properties
        /// <summary>
        /// Returns a fresh object per read. IncidentStatusHistory compares statuses through Id, as
        /// in StatusAfter.Id == IncidentStatus.New.Id, which works regardless of instance identity.
        /// </summary>
        public static IncidentStatus None
        {
            get { return new IncidentStatus(0); }
        }
    
        public static IncidentStatus New
        {
            get { return new IncidentStatus(1); }
        }

        public static IncidentStatus InfoNeeded
        {
            get { return new IncidentStatus(2); }
        }

        public static IncidentStatus Duplicate
        {
            get { return new IncidentStatus(3); }
        }

        public static IncidentStatus NoRequirement
        {
            get { return new IncidentStatus(4); }
        }

        public static IncidentStatus Fixing
        {
            get { return new IncidentStatus(5); }
        }

        public static IncidentStatus Resolved
        {
            get { return new IncidentStatus(6); }
        }

        public static IncidentStatus Retest
        {
            get { return new IncidentStatus(7); }
        }

        public static IncidentStatus CloseFixed
        {
            get { return new IncidentStatus(8); }
        }

        public static IncidentStatus CloseDuplicate
        {
            get { return new IncidentStatus(9); }
        }

        public static IncidentStatus CloseNoRequirement
        {
            get { return new IncidentStatus(10); }
        }

        public static IncidentStatus Question
        {
            get { return new IncidentStatus(11); }
        }
        #endregion

        #region Static variables
        /// <summary>
        /// Keys 1 to 11 must cover every non-zero id passed to the constructor. The implicit
        /// conversion's switch covers the same range.
        /// </summary>
        static Dictionary<int, string> items = new Dictionary<int, string>() 
        {
            { 1, "Nowy" },
            { 2, "Potrzebne informacje" },
            { 3, "Duplikat" },
            { 4, "Brak wymagań" },
            { 5, "W naprawie" },
            { 6, "Rozwiązany" },
            { 7, "Do ponownych testów" },
            { 8, "Zamknięty (naprawiony)" },
            { 9, "Zamknięty (duplikat)" },
            { 10, "Zamknięty (brak wymagań)" },
            { 11, "Pytanie" }
        };
        #endregion
    }

    /// <summary>
    /// Klasa przechowująca informacje o incydencie.
    /// </summary>
    public class Incident
    {
        #region Public properties
        /// <summary>
        /// Pobiera lub ustawia identyfikator incydentu.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia stan incydentu.
        /// </summary>
        public IncidentStatus Status { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o projekcie do którego należy incydent.
        /// </summary>
        public Project Project { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o użytkowniku, który utworzył incydent.
        /// </summary>
        public User Creator { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o użytkowniku, który przypisał incydent.
        /// </summary>
        public User Assigner { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o użytkowniku, do którego został przypisany incydent.
        /// </summary>
        public User Assignee { get; set; }

        /// <summary>
        /// Pobiera lub ustawia nazwę incydentu.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Pobiera lub ustawia priorytet incydentu.
        /// </summary>
        public IncidentPriority Priority { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o środowisku, którego dotyczy incydent.
        /// </summary>
        public ProjectEnvironment ProjectEnvironment { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o komponencie, którego dotyczy incydent.
        /// </summary>
        public ProjectComponent ProjectComponent { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o wersji jakie dotyczy incydent.
        /// </summary>
        public ProjectVersion ProjectVersion { get; set; }

        /// <summary>
        /// Pobiera lub ustawia opis incydentu.
        /// </summary>
        public string Description { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every property at its default, so Project, Status and Priority are null until
        /// set. IdWhithPrefix cannot be read before Project is assigned.
        /// </summary>
        public Incident()
        { }

        /// <summary>
        /// Sets only Id; the other properties stay null or default.
        /// </summary>
        public Incident(int id)
        {
            this.Id = id;
        }
        #endregion

        #region Computed properties
        /// <summary>
        /// Builds the identifier shown to users from the project prefix and the numeric id; for
        /// example, Prefix "ABC" and Id 42 give "ABC-42". A null Project throws
        /// NullReferenceException, and a null Prefix is concatenated as empty, giving "-42".
        /// </summary>
        public string IdWhithPrefix
        {
            get
            {
                return Project.Prefix + "-" + Id;
            }
        }
        #endregion
    }
}
