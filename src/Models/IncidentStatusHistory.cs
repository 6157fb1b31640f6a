using System;
using MrBuggy.Classes;

namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o zmianie stanu incydentu.
    /// </summary>
    public class IncidentStatusHistory
    {
        #region Public properties
        /// <summary>
        /// Pobiera lub ustawia identyfikator zmiany stanu.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o incydencie, którego dotyczyła zmiana.
        /// </summary>
        public Incident Incident { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o użytkowniku, który wykonał zmianę.
        /// </summary>
        public User Assigner { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o użytkowniku, do którego został przypisany incydent.
        /// </summary>
        public User Assignee { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o stanie przed zmianą.
        /// </summary>
        public IncidentStatus StatusBefore { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o stanie po zmianie.
        /// </summary>
        public IncidentStatus StatusAfter { get; set; }

        /// <summary>
        /// Pobiera lub ustawia datę wykonania zmiany.
        /// </summary>
        public DateTime Time { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Zwraca obiekt w formie znakowej.
        /// </summary>
        public override string ToString()
        {
            // Creation is recorded with no previous status and New as the result; StatusAfter must
            // never be null.
            if (StatusBefore == null && StatusAfter.Id == IncidentStatus.New.Id)
            {
                return Assigner.FullName + " utworzył(a) incydent.";
            }

            // Same person on both sides means a status change only. Assignee must be set even when
            // no reassignment took place.
            if (Assigner.Id == Assignee.Id)
            {
                return Assigner.FullName + " zmienił(a) status z [" + StatusBefore + "] na [" + StatusAfter + "].";
            }

            // Reached only when Assigner and Assignee differ; an unchanged status means a pure
            // reassignment. StatusBefore must not be null here.
            if (StatusBefore.Id == StatusAfter.Id)
            {
                return Assigner.FullName + " przypisał incydent do " + Assignee.FullName + ".";
            }

            // Status changed and the incident went to someone else.
            return Assigner.FullName + " zmienił(a) status z [" + StatusBefore + "] na [" + StatusAfter + "] i przypisał go do " + Assignee.FullName + ".";
        }
        #endregion

        #region Constructors
        public IncidentStatusHistory()
        { }

        public IncidentStatusHistory(int id)
        {
            this.Id = id;
        }
        #endregion
    }
}
