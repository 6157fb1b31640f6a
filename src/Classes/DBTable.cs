using MySql.Data.MySqlClient;

namespace MrBuggy.Classes
{
    /// <summary>
    /// Podstawa klas tabel: daje połączenie wspólnej bazy danych MySQLDatabase.Instance.
    /// </summary>
    public abstract class DBTable
    {
        /// <summary>
        /// Pobiera otwarte połączenie z bazą danych.
        /// </summary>
        protected MySqlConnection Connection
        {
            get { return MySQLDatabase.Instance.Connection; }
        }

        /// <summary>
        /// Tworzy polecenie na wspólnym połączeniu.
        /// </summary>
        protected MySqlCommand CreateCommand()
        {
            return Connection.CreateCommand();
        }

        /// <summary>
        /// Zwraca identyfikator ostatnio wstawionego wiersza; nadpisuje tekst polecenia.
        /// </summary>
        protected int GetLastInsertedId(MySqlCommand command)
        {
            return MySQLDatabase.Instance.GetLastInsertedId(command);
        }

        protected int GetLastInsertedId()
        {
            return MySQLDatabase.Instance.GetLastInsertedId();
        }
    }
}
