using System;
using System.Windows.Forms;

namespace MrBuggy
{
    /// <summary>
    /// Okno danych połączenia z bazą danych. Właściwości czytają i ustawiają pola okna, więc przy
    /// ponownym pokazaniu okna widać wartości wpisane poprzednio.
    /// </summary>
    public partial class DBConnectionForm : Form
    {
        public DBConnectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nazwa użytkownika bazy danych.
        /// </summary>
        public string UserName
        {
            get { return textUserName.Text; }
            set { textUserName.Text = value; }
        }

        /// <summary>
        /// Hasło użytkownika bazy danych.
        /// </summary>
        public string Password
        {
            get { return textPassword.Text; }
            set { textPassword.Text = value; }
        }

        /// <summary>
        /// Adres serwera bazy danych.
        /// </summary>
        public string Host
        {
            get { return textHost.Text; }
            set { textHost.Text = value; }
        }

        /// <summary>
        /// Port serwera bazy danych.
        /// </summary>
        public string Port
        {
            get { return textPort.Text; }
            set { textPort.Text = value; }
        }

        /// <summary>
        /// Nazwa bazy danych.
        /// </summary>
        public string DBName
        {
            get { return textDBName.Text; }
            set { textDBName.Text = value; }
        }

        /// <summary>
        /// Czy po połączeniu utworzyć strukturę tabel.
        /// </summary>
        public bool CreateTables
        {
            get { return checkCreateTables.Checked; }
            set { checkCreateTables.Checked = value; }
        }
    }
}
