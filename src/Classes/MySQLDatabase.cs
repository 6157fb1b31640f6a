/*
 * Holds one shared MySQL connection for the program and builds the database schema on it. Open
 * must succeed first: it fills the connection field that CreateTables, Connection and both
 * GetLastInsertedId overloads read, and IsOpened reports whether that field is set and open.
 * CreateTables runs every statement on that one connection in a fixed order: it creates the
 * tables, seeds the fixed lookup rows, then adds the foreign keys. Callers that insert through
 * Connection read the new key with GetLastInsertedId, which only sees inserts made on that same
 * connection. Dispose closes the connection but keeps the object, so Open can be called again.
 */
using System;
using MySql.Data.MySqlClient;

namespace MrBuggy.Classes
{
    /// <summary>
    /// Sealed with a private constructor, so the object created by the static field initializer is
    /// the only instance and every caller shares its connection.
    /// </summary>
    public sealed class MySQLDatabase
    {
        /// <summary>
        /// Kept as a string because Open takes the port as text and parses it itself; "3306"
        /// becomes 3306 there.
        /// </summary>
        public const string DEFAULT_PORT = "3306";
        private static readonly MySQLDatabase instance = new MySQLDatabase();
        /// <summary>
        /// Null until Open reaches the line that builds it; each later Open that gets that far
        /// replaces it, and Dispose closes it without clearing it.
        /// </summary>
        private MySqlConnection connection;

        private MySQLDatabase() { }

        /// <summary>
        /// Returns false on any failure to build or open the connection, discarding the exception,
        /// so callers only learn success or failure.
        /// </summary>
        public bool Open(string userName, string password, string host,
            string port, string databaseName)
        {
            // Every failure lands in the catch, whether the port cannot be parsed, the server
            // refuses the login or the database is missing. If parsing fails, the field keeps
            // whatever connection an earlier call left.
            try
            {
                // The builder quotes each value, so a value containing ';' or '=' stays one value.
                // charset=utf8 matches the utf8 tables created below.
                MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
                builder.Server = host;
                // uint.Parse throws on a non-numeric, negative or too large port, e.g. "abc" or
                // "-1", before any connection object is built.
                builder.Port = uint.Parse(port);
                builder.UserID = userName;
                builder.Password = password;
                builder.Database = databaseName;
                builder.CharacterSet = "utf8";
                // The field is assigned before Open is attempted, so after a refused open it holds
                // an unopened connection and IsOpened returns false.
                connection = new MySqlConnection(builder.ConnectionString);
                connection.Open();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// W przypadku braku tabel (pierwsza konfiguracja) tworzy tabele
        /// </summary>
        public bool CreateTables()
        {
            // Starts true and is cleared only in the catch, so the result is true only when every
            // statement and the commit ran without throwing.
            bool returnValue = true;
            // Declared outside the try so the catch and finally blocks can tell which objects were
            // created; each stays null if the failure came before it.
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            // If Open never succeeded, Connection is null and BeginTransaction throws inside this
            // try, so the method returns false with both locals still null.
            try
            {
                // MySQL commits implicitly around CREATE TABLE and ALTER TABLE, so this
                // transaction cannot undo tables that were already created. A failure partway
                // through can leave a partial schema behind; the lookup rows are inserted with
                // IGNORE, so a later run keeps the ones that are already there.
                transaction = Connection.BeginTransaction();

                // One command object is reused for every statement, and attaching the transaction
                // makes each statement run inside it.
                command = connection.CreateCommand();
                command.Transaction = transaction;

                // Created first but without foreign keys: most tables it references are only
                // created further down, so its references are added by the ALTER statements at the
                // end. The environment, component and version columns allow NULL, and a NULL there
                // is not checked against the foreign keys added later, so an incident may leave
                // them unset.
                command.CommandText =
                @"CREATE TABLE IF NOT EXISTS `incident` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `status` tinyint(1) unsigned NOT NULL,
                  `project_id` int(10) unsigned NOT NULL,
                  `creator_id` int(10) unsigned NOT NULL,
                  `assigner_id` int(10) unsigned NOT NULL,
                  `assignee_id` int(10) unsigned NOT NULL,
                  `name` varchar(255) NOT NULL,
                  `priority` tinyint(1) unsigned NOT NULL,
                  `project_environment_id` int(10) unsigned DEFAULT NULL,
                  `project_component_id` int(10) unsigned DEFAULT NULL,
                  `project_version_id` int(10) unsigned DEFAULT NULL,
                  `description` text NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `status` (`status`),
                  KEY `priority` (`priority`),
                  KEY `environment` (`project_environment_id`),
                  KEY `component` (`project_component_id`),
                  KEY `version` (`project_version_id`),
                  KEY `assignee_id` (`assignee_id`),
                  KEY `creator_id` (`creator_id`),
                  KEY `assigner_id` (`assigner_id`),
                  KEY `project_id` (`project_id`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `incident_attachment` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `incident_id` int(10) unsigned NOT NULL,
                  `user_id` int(10) unsigned NOT NULL,
                  `time` datetime NOT NULL,
                  `file_name` varchar(255) NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `incident_id` (`incident_id`),
                  KEY `user_id` (`user_id`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `incident_comment` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `incident_id` int(10) unsigned NOT NULL,
                  `user_id` int(10) unsigned NOT NULL,
                  `time` datetime NOT NULL,
                  `content` text NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `user_id` (`user_id`),
                  KEY `incident_id` (`incident_id`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1;";
                command.ExecuteNonQuery();

                // type holds an id from incident_history_type, seeded below with 1 to 6; field1
                // and field2 are NOT NULL, so every history row must supply both strings.
                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `incident_history` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `incident_id` int(10) unsigned NOT NULL,
                  `user_id` int(10) unsigned NOT NULL,
                  `type` tinyint(2) unsigned NOT NULL,
                  `time` datetime NOT NULL,
                  `field1` varchar(255) NOT NULL,
                  `field2` varchar(255) NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `incident_id` (`incident_id`),
                  KEY `user_id` (`user_id`),
                  KEY `type` (`type`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1;";
                command.ExecuteNonQuery();

                // Lookup tables use explicit ids with no AUTO_INCREMENT, so the seeded numbers are
                // fixed; an incident_history.type of 2, for example, refers to the row named
                // CHANGE_PRIORITY.
                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `incident_history_type` (
                  `id` tinyint(2) unsigned NOT NULL,
                  `name` varchar(20) NOT NULL,
                  PRIMARY KEY (`id`)
                ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                command.ExecuteNonQuery();

                // Seeded while no foreign key exists yet. Ids 1 to 6 must keep their meaning
                // because incident_history rows store the number, not the name.
                command.CommandText =
                    @"INSERT IGNORE INTO `incident_history_type` (`id`, `name`) VALUES
                (1, 'CHANGE_NAME'),
                (2, 'CHANGE_PRIORITY'),
                (3, 'CHANGE_ENVIRONMENT'),
                (4, 'CHANGE_COMPONENT'),
                (5, 'CHANGE_VERSION'),
                (6, 'CHANGE_DESCRIPTION');";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `incident_priority` (
                  `id` tinyint(1) unsigned NOT NULL,
                  `name` varchar(20) NOT NULL,
                  PRIMARY KEY (`id`)
                ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                command.ExecuteNonQuery();

                // incident.priority stores one of these ids, e.g. 3 for NORMAL; once
                // incident_ibfk_5 is added, InnoDB rejects a priority outside 1 to 6.
                command.CommandText =
                    @"INSERT IGNORE INTO `incident_priority` (`id`, `name`) VALUES
                (1, 'TRIVIAL'),
                (2, 'LOW'),
                (3, 'NORMAL'),
                (4, 'HIGH'),
                (5, 'CRITICIAL'),
                (6, 'BLOCKER');";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `incident_status` (
                  `id` tinyint(1) unsigned NOT NULL,
                  `name` varchar(30) NOT NULL,
                  PRIMARY KEY (`id`)
                ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                command.ExecuteNonQuery();

                // Eleven statuses with ids 1 to 11. incident.status and both status columns of
                // incident_status_history point here.
                command.CommandText =
                    @"INSERT IGNORE INTO `incident_status` (`id`, `name`) VALUES
                (1, 'NEW'),
                (2, 'INFO_NEEDED'),
                (3, 'DUPLICATE'),
                (4, 'NO_REQUIREMENT'),
                (5, 'FIXING'),
                (6, 'RESOLVED'),
                (7, 'RETEST'),
                (8, 'CLOSE_FIXED'),
                (9, 'CLOSE_DUPLICATE'),
                (10, 'CLOSE_NO_REQUIREMENT'),
                (11, 'QUESTION');";
                command.ExecuteNonQuery();

                // status_before allows NULL, so a row can record a change that has no earlier
                // status; status_after is always required.
                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `incident_status_history` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `incident_id` int(10) unsigned NOT NULL,
                  `assigner_id` int(10) unsigned NOT NULL,
                  `assignee_id` int(10) unsigned NOT NULL,
                  `status_before` tinyint(2) unsigned DEFAULT NULL,
                  `status_after` tinyint(2) unsigned NOT NULL,
                  `time` datetime NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `incident_id` (`incident_id`),
                  KEY `assigner_id` (`assigner_id`),
                  KEY `assignee_id` (`assignee_id`),
                  KEY `status_after` (`status_after`),
                  KEY `status_before` (`status_before`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1;";
                command.ExecuteNonQuery();

                // status points at project_status, seeded below with 1 INACTIVE, 2 ACTIVE and 3
                // DELETED; prefix holds at most 22 characters.
                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `project` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `status` tinyint(1) unsigned NOT NULL,
                  `prefix` varchar(22) NOT NULL,
                  `name` varchar(255) NOT NULL,
                  `description` text NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `status` (`status`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1;";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `project_component` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `project_id` int(10) unsigned NOT NULL,
                  `name` varchar(255) NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `project_id` (`project_id`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1;";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `project_environment` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `project_id` int(10) unsigned NOT NULL,
                  `name` varchar(255) NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `project_id` (`project_id`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1;";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `project_role` (
                  `id` tinyint(1) unsigned NOT NULL,
                  `name` varchar(20) NOT NULL,
                  PRIMARY KEY (`id`)
                ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"INSERT IGNORE INTO `project_role` (`id`, `name`) VALUES
                (1, 'PROJECT_MANAGER'),
                (2, 'TESTER'),
                (3, 'MENDER');";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `project_status` (
                  `id` tinyint(1) unsigned NOT NULL,
                  `name` varchar(20) NOT NULL,
                  PRIMARY KEY (`id`)
                ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"INSERT IGNORE INTO `project_status` (`id`, `name`) VALUES
                (1, 'INACTIVE'),
                (2, 'ACTIVE'),
                (3, 'DELETED');";
                command.ExecuteNonQuery();

                // The composite primary key allows one row per project and user pair, so a user
                // holds exactly one role in a given project; role points at project_role ids 1 to
                // 3.
                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `project_user` (
                  `project_id` int(10) unsigned NOT NULL,
                  `user_id` int(10) unsigned NOT NULL,
                  `role` tinyint(1) unsigned NOT NULL,
                  PRIMARY KEY (`project_id`,`user_id`),
                  KEY `role` (`role`),
                  KEY `user_id` (`user_id`)
                ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `project_version` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `project_id` int(10) unsigned NOT NULL,
                  `name` varchar(255) NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `project_id` (`project_id`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1;";
                command.ExecuteNonQuery();

                // salt is 16 characters wide, the length that Substring(0, 16) in
                // Text.GenerateSalt produces; status and type point at user_status and user_type.
                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `user` (
                  `id` int(10) unsigned NOT NULL AUTO_INCREMENT,
                  `status` tinyint(1) unsigned NOT NULL,
                  `type` tinyint(2) unsigned NOT NULL,
                  `user_name` varchar(255) NOT NULL,
                  `password` varchar(40) NOT NULL,
                  `salt` varchar(16) NOT NULL,
                  `first_name` varchar(32) NOT NULL,
                  `last_name` varchar(64) NOT NULL,
                  `email` varchar(255) NOT NULL,
                  PRIMARY KEY (`id`),
                  KEY `status` (`status`),
                  KEY `type` (`type`)
                ) ENGINE=InnoDB  DEFAULT CHARSET=utf8 AUTO_INCREMENT=1;";
                command.ExecuteNonQuery();

                // name is UNIQUE as well as id, so INSERT IGNORE also skips a seed row whose name
                // already exists under another id.
                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `user_status` (
                  `id` tinyint(1) unsigned NOT NULL,
                  `name` varchar(20) NOT NULL,
                  PRIMARY KEY (`id`),
                  UNIQUE KEY `name` (`name`)
                ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                command.ExecuteNonQuery();

                // Rows are listed out of id order; because the ids are given explicitly, the order
                // does not matter.
                command.CommandText =
                    @"INSERT IGNORE INTO `user_status` (`id`, `name`) VALUES
                (2, 'ACTIVE'),
                (3, 'DELETED'),
                (1, 'INACTIVE')";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"CREATE TABLE IF NOT EXISTS `user_type` (
                  `id` tinyint(1) unsigned NOT NULL,
                  `name` varchar(20) NOT NULL,
                  PRIMARY KEY (`id`)
                ) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                command.ExecuteNonQuery();

                command.CommandText =
                    @"INSERT IGNORE INTO `user_type` (`id`, `name`) VALUES
                (1, 'SUPER_ADMINISTRATOR'),
                (2, 'ADMINISTRATOR'),
                (3, 'USER');";
                command.ExecuteNonQuery();

                // Foreign keys are added only after every table exists, because MySQL refuses a
                // foreign key that names a missing table. The constraint names are fixed, so if
                // the schema already has them MySQL rejects the duplicate names; the catch then
                // fires and the method returns false even though the tables exist. NO ACTION in
                // InnoDB refuses to delete or re-key a referenced row, e.g. a user still named as
                // an incident's creator.
                command.CommandText =
                @"ALTER TABLE `incident`
                ADD CONSTRAINT `incident_ibfk_1` FOREIGN KEY (`status`) REFERENCES `incident_status` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_ibfk_10` FOREIGN KEY (`project_environment_id`) REFERENCES `project_environment` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_ibfk_11` FOREIGN KEY (`project_component_id`) REFERENCES `project_component` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_ibfk_12` FOREIGN KEY (`project_version_id`) REFERENCES `project_version` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_ibfk_13` FOREIGN KEY (`project_id`) REFERENCES `project` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_ibfk_5` FOREIGN KEY (`priority`) REFERENCES `incident_priority` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_ibfk_7` FOREIGN KEY (`assignee_id`) REFERENCES `user` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_ibfk_8` FOREIGN KEY (`creator_id`) REFERENCES `user` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_ibfk_9` FOREIGN KEY (`assigner_id`) REFERENCES `user` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                command.CommandText =
                @"ALTER TABLE `incident_attachment`
                ADD CONSTRAINT `incident_attachment_ibfk_1` FOREIGN KEY (`incident_id`) REFERENCES `incident` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_attachment_ibfk_2` FOREIGN KEY (`user_id`) REFERENCES `user` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                command.CommandText =
                @"ALTER TABLE `incident_comment`
                ADD CONSTRAINT `incident_comment_ibfk_1` FOREIGN KEY (`incident_id`) REFERENCES `incident` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_comment_ibfk_2` FOREIGN KEY (`user_id`) REFERENCES `user` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                command.CommandText =
                @"ALTER TABLE `incident_history`
                ADD CONSTRAINT `incident_history_ibfk_1` FOREIGN KEY (`incident_id`) REFERENCES `incident` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_history_ibfk_2` FOREIGN KEY (`user_id`) REFERENCES `user` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_history_ibfk_3` FOREIGN KEY (`type`) REFERENCES `incident_history_type` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                command.CommandText =
                @"ALTER TABLE `incident_status_history`
                ADD CONSTRAINT `incident_status_history_ibfk_1` FOREIGN KEY (`incident_id`) REFERENCES `incident` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_status_history_ibfk_2` FOREIGN KEY (`assigner_id`) REFERENCES `user` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_status_history_ibfk_3` FOREIGN KEY (`assignee_id`) REFERENCES `user` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_status_history_ibfk_4` FOREIGN KEY (`status_before`) REFERENCES `incident_status` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `incident_status_history_ibfk_5` FOREIGN KEY (`status_after`) REFERENCES `incident_status` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                command.CommandText =
                @"ALTER TABLE `project`
                ADD CONSTRAINT `project_ibfk_1` FOREIGN KEY (`status`) REFERENCES `project_status` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                command.CommandText =
                @"ALTER TABLE `project_component`
                ADD CONSTRAINT `project_component_ibfk_1` FOREIGN KEY (`project_id`) REFERENCES `project` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                command.CommandText =
                @"ALTER TABLE `project_environment`
                ADD CONSTRAINT `project_environment_ibfk_1` FOREIGN KEY (`project_id`) REFERENCES `project` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                command.CommandText =
                @"ALTER TABLE `project_user`
                ADD CONSTRAINT `project_user_ibfk_1` FOREIGN KEY (`project_id`) REFERENCES `project` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `project_user_ibfk_2` FOREIGN KEY (`user_id`) REFERENCES `user` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `project_user_ibfk_3` FOREIGN KEY (`role`) REFERENCES `project_role` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                command.CommandText =
                @"ALTER TABLE `project_version`
                ADD CONSTRAINT `project_version_ibfk_1` FOREIGN KEY (`project_id`) REFERENCES `project` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                // user is referenced by many tables above but is constrained last; order among
                // these ALTERs does not matter once all tables exist.
                command.CommandText =
                @"ALTER TABLE `user`
                ADD CONSTRAINT `user_ibfk_1` FOREIGN KEY (`status`) REFERENCES `user_status` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION,
                ADD CONSTRAINT `user_ibfk_2` FOREIGN KEY (`type`) REFERENCES `user_type` (`id`) ON DELETE NO ACTION ON UPDATE NO ACTION;";
                command.ExecuteNonQuery();

                // Reached only after every statement succeeded; this commits the seed rows that
                // InnoDB has not already committed implicitly.
                transaction.Commit();
            }
            catch (Exception)
            {
                // transaction is null when BeginTransaction itself failed. If Rollback throws, for
                // example on a lost connection, that exception leaves the method after the finally
                // block has run.
                if (transaction != null)
                {
                    transaction.Rollback();
                    transaction.Dispose();
                }

                returnValue = false;
            }
            finally
            {
                // Runs on success and failure alike, so the transaction and the shared command are
                // released whichever statement threw.
                if (transaction != null)
                {
                    transaction.Dispose();
                }

                if (command != null)
                {
                    command.Dispose();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the single shared instance, so all callers see the same connection and any
        /// transaction open on it.
        /// </summary>
        public static MySQLDatabase Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// False before the first successful Open, after a refused Open and after Dispose, since
        /// the field is then null or not in the Open state.
        /// </summary>
        public bool IsOpened()
        {
            return connection != null && connection.State == System.Data.ConnectionState.Open;
        }

        /// <summary>
        /// Exposes the raw connection, null until Open assigns it. Commands created from it run in
        /// the session that GetLastInsertedId reads.
        /// </summary>
        public MySqlConnection Connection
        {
            get { return connection; }
        }

        /// <summary>
        /// Closes the connection without clearing the field, so IsOpened then returns false and a
        /// later Open replaces it. Called before Open, it does nothing.
        /// </summary>
        public void Dispose()
        {
            if (connection != null)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Overwrites the caller's CommandText and keeps its connection and transaction, so pass
        /// the command that just ran the INSERT or one on the same connection. MySQL's
        /// LAST_INSERT_ID() is per session and returns 0 if that session has inserted nothing. The
        /// id columns are unsigned int, so an id above int.MaxValue (2147483647) makes
        /// Convert.ToInt32 throw OverflowException.
        /// </summary>
        public int GetLastInsertedId(MySqlCommand command)
        {
            command.CommandText = "SELECT last_insert_id();";

            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Creates a throwaway command on the shared connection and disposes it afterwards,
        /// returning the id from the last INSERT on that connection; it throws if Open never
        /// assigned one.
        /// </summary>
        public int GetLastInsertedId()
        {
            using (MySqlCommand command = connection.CreateCommand())
            {
                return GetLastInsertedId(command);
            }
        }
    }
}
