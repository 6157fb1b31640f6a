/*
 * Records a single edit made to an incident's fields and renders it as a Polish sentence.
 * IncidentHistory stores who made the change, when, and which kind of change it was. It keeps the
 * old and new values as strings in Field1 and Field2. ToString chooses its wording by comparing
 * Type.Id with the ids of IncidentHistoryType's named instances. IncidentHistoryType follows the
 * same id-and-dictionary pattern as the other lookup types, with uppercase codes as names and 0
 * meaning none.
 */
using System;
using System.Collections.Generic;
using MrBuggy.Classes;

namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o akcji na incydencie.
    /// </summary>
    public class IncidentHistory
    {
        #region Public properties
        /// <summary>
        /// Pobiera lub ustawia identyfikator akcji historii.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o incydencie do którego należy akcja historii.
        /// </summary>
        public Incident Incident { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o użytkowniku, który wykonał akcję.
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// Pobiera lub ustawia rodzaj akcji.
        /// </summary>
        public IncidentHistoryType Type { get; set; }

        /// <summary>
        /// Pobiera lub ustawia datę wykonania akcji.
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// Pobiera lub ustawia jedno z pół, którego dotyczyła akcja.
        /// </summary>
        public string Field1 { get; set; }

        /// <summary>
        /// Pobiera lub ustawia jedno z pół, którego dotyczyła akcja.
        /// </summary>
        public string Field2 { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Zwraca obiekt w formie znakowej.
        /// </summary>
        public override string ToString()
        {
            // Both templates are built before the type is examined, and each carries a {word}
            // placeholder that the branches replace with the name of the changed field. They read
            // User.FullName, so User must be set or this line throws NullReferenceException.
            string FormatChange = this.User.FullName + " zmienił(a) {word} z \"" + Field1 + "\" na \"" + Field2 + "\".";
            string FormatSet = this.User.FullName + " ustawił(a) {word} na \"" + Field2 + "\".";

            // Each branch compares by Id against a freshly built type object, since the static
            // properties return new instances. A null Type throws here.
            if (Type.Id == IncidentHistoryType.ChangeName.Id)
            {
                return FormatChange.Replace("{word}", "nazwę");
            }
            else if (Type.Id == IncidentHistoryType.ChangePriority.Id)
            {
                // Field1 and Field2 must hold integer priority ids in this branch. int.Parse
                // throws on null or non-numeric text, and the constructor throws for ids outside 0
                // to 6. For example, Field1 "2" and Field2 "4" rebuild Low and High, and each is
                // inserted through its string conversion.
                return this.User.FullName + " zmienił(a) priorytet z \"" + new IncidentPriority(int.Parse(Field1)) + "\" na \"" + new IncidentPriority(int.Parse(Field2)) + "\".";
            }
            else if (Type.Id == IncidentHistoryType.ChangeEnvironment.Id)
            {
                // A null Field1 means there was no previous value. The sentence then says the
                // field was set to Field2, instead of changed from one value to another.
                if(Field1 != null)
                    return FormatChange.Replace("{word}", "srodowisko");
                return FormatSet.Replace("{word}", "srodowisko");
            }
            else if (Type.Id == IncidentHistoryType.ChangeComponent.Id)
            {
                if (Field1 != null)
                    return FormatChange.Replace("{word}", "komponent");
                return FormatSet.Replace("{word}", "komponent");
            }
            else if (Type.Id == IncidentHistoryType.ChangeVersion.Id)
            {
                if (Field1 != null)
                    return FormatChange.Replace("{word}", "wersję");
                return FormatSet.Replace("{word}", "wersję");
            }
            else if (Type.Id == IncidentHistoryType.ChangeDescription.Id)
            {
                // Description changes leave out both values, so Field1 and Field2 are not read in
                // this branch.
                return this.User.FullName + " zmienił(a) opis.";
            }

            // Types with no branch, including None, render as an empty string.
            return "";
        }
        #endregion

        #region Constructors
        public IncidentHistory()
        { }

        public IncidentHistory(int id)
        {
            this.Id = id;
        }
        #endregion
    }

    /// <summary>
    /// Klasa przechowująca informacje o typie akcji.
    /// </summary>
    public class IncidentHistoryType : DataType
    {
        #region Constructors
        /// <summary>
        /// Id 0 gives an empty Name, and ids 1 to 6 are looked up in Items. Any other id throws
        /// from the dictionary indexer.
        /// </summary>
        public IncidentHistoryType(int id)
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
        /// Converts a stored int to a history type; for example, 3 becomes ChangeEnvironment. Ids
        /// outside 0 to 6 become None, which makes ToString return an empty string.
        /// </summary>
        public static implicit operator IncidentHistoryType(int id)
        {
            switch (id)
            {
                case 0:
                    return IncidentHistoryType.None;
                case 1:
                    return IncidentHistoryType.ChangeName;
                case 2:
                    return IncidentHistoryType.ChangePriority;
                case 3:
                    return IncidentHistoryType.ChangeEnvironment;
                case 4:
                    return IncidentHistoryType.ChangeComponent;
                case 5:
                    return IncidentHistoryType.ChangeVersion;
                case 6:
                    return IncidentHistoryType.ChangeDescription;
                default:
                    return IncidentHistoryType.None;
            }
        }
        #endregion

        #region Static properties
        public static IncidentHistoryType None
        {
            get { return new IncidentHistoryType(0); }
        }
    
        public static IncidentHistoryType ChangeName
        {
            get { return new IncidentHistoryType(1); }
        }

        public static IncidentHistoryType ChangePriority
        {
            get { return new IncidentHistoryType(2); }
        }

        public static IncidentHistoryType ChangeEnvironment
        {
            get { return new IncidentHistoryType(3); }
        }

        public static IncidentHistoryType ChangeComponent
        {
            get { return new IncidentHistoryType(4); }
        }

        public static IncidentHistoryType ChangeVersion
        {
            get { return new IncidentHistoryType(5); }
        }

        public static IncidentHistoryType ChangeDescription
        {
            get { return new IncidentHistoryType(6); }
        }
        #endregion

        #region Static variables
        static Dictionary<int, string> items = new Dictionary<int, string>() 
        {
            { 1, "CHANGE_NAME" },
            { 2, "CHANGE_PRIORITY" },
            { 3, "CHANGE_ENVIRONMENT" },
            { 4, "CHANGE_COMPONENT" },
            { 5, "CHANGE_VERSION" },
            { 6, "CHANGE_DESCRIPTION" }
        };
        #endregion
    }
}
