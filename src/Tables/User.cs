/*
 * Reads and writes rows of the MySQL user table and turns them into Models.User objects for
 * administration screens, login and project member pickers. Every method builds its own
 * parameterized command through the inherited CreateCommand, runs one statement, or one per id in
 * Delete, and maps the columns it selected onto new or passed-in model objects. Deleting is a soft
 * delete that sets the Deleted status, and most reads then filter by status, so the status column
 * decides what each query returns. GetListCount and GetList share the same filter and together
 * drive paging.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using MrBuggy.Models;

namespace MrBuggy.Tables
{
    /// <summary>
    /// Holds no state of its own; each call opens and disposes its command, so the methods can be
    /// called in any order on the same connection.
    /// </summary>
    public class User : Classes.DBTable
    {
        #region Public Methods

        /// <summary>
        /// Returns the administrators count
        /// </summary>
        /// <returns></returns>
        public int AdministratorCount()
        {
            // Counts only the SuperAdministrator type and applies no status filter, so deleted or
            // inactive administrators are included in the total.
            int count = 0;
            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"SELECT COUNT(*) FROM user WHERE type=@type";
                command.Parameters.AddWithValue("@type", Models.UserType.SuperAdministrator.Id);
                // ExecuteScalar returns the single COUNT(*) value boxed as a long, which
                // Convert.ToInt32 narrows to int.
                count = Convert.ToInt32(command.ExecuteScalar());
            }
            return count;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool Update(Models.User user)
        {
            bool isUpdated = false;
            using (MySqlCommand command = CreateCommand())
            {
                // Overwrites every listed column, including password and salt, with whatever the
                // model holds; status is left untouched, so this method can't reactivate or delete
                // a user.
                command.CommandText = @"UPDATE user SET 
                    type=@type,
                    user_name=@user_name,   
                    password=@password, 
                    salt=@salt, 
                    first_name=@first_name, 
                    last_name=@last_name, 
                    email=@email 
                WHERE id=@id";
                command.Parameters.AddWithValue("@id", user.Id);
                // user.Type must be set, because reading Id on a null Type throws a
                // NullReferenceException before the statement runs.
                command.Parameters.AddWithValue("@type", user.Type.Id);
                command.Parameters.AddWithValue("@user_name", user.UserName);
                command.Parameters.AddWithValue("@password", user.Password);
                command.Parameters.AddWithValue("@salt", user.Salt);
                command.Parameters.AddWithValue("@first_name", user.FirstName);
                command.Parameters.AddWithValue("@last_name", user.LastName);
                command.Parameters.AddWithValue("@email", user.Email);
                // The update counts as successful only when exactly one row was affected; no match
                // on the id gives false.
                isUpdated = command.ExecuteNonQuery() == 1;
            }
            return isUpdated;
        }

        /// <summary>
        /// Insert administrator.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool InsertAdministrator(Models.User user)
        {
            bool isInserted = false;
            using (MySqlCommand command = CreateCommand())
            {
                // Same column list as Insert, but the type is fixed below instead of taken from
                // the model.
                command.CommandText = @"INSERT INTO user (status, type, user_name, password, salt, first_name, last_name, email)
                VALUES(@status, @type, @user_name, @password, @salt, @first_name, @last_name, @email)";
                command.Parameters.AddWithValue("@status", user.Status.Id);
                // Forces the SuperAdministrator type whatever user.Type holds, so the caller can't
                // create a lesser user through this path.
                command.Parameters.AddWithValue("@type", Models.UserType.SuperAdministrator.Id);
                command.Parameters.AddWithValue("@user_name", user.UserName);
                // Password and salt are stored exactly as provided; this method does no hashing of
                // its own.
                command.Parameters.AddWithValue("@password", user.Password);
                command.Parameters.AddWithValue("@salt", user.Salt);
                command.Parameters.AddWithValue("@first_name", user.FirstName);
                command.Parameters.AddWithValue("@last_name", user.LastName);
                command.Parameters.AddWithValue("@email", user.Email);
                isInserted = command.ExecuteNonQuery() == 1;
            }
            return isInserted;
        }

        /// <summary>
        /// Authorization
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool Authorization(Models.User user)
        {
            bool isLogin = false;

            using (MySqlCommand command = CreateCommand())
            {
                // The whole credential check runs in SQL: the entered password is prefixed with
                // the application-wide MainSalt, hashed with MD5, the row's own salt is appended,
                // and the SHA1 of that string must equal the stored password column.
                command.CommandText = @"SELECT u.id, u.status, u.type, u.user_name, u.password, u.salt, u.first_name, u.last_name, u.email 
                FROM user AS u
                WHERE u.user_name=@user_name AND u.password=SHA1(CONCAT(MD5(CONCAT(@salt, @password)), u.salt)) AND u.status=@status
                LIMIT 0,1";

                command.Parameters.AddWithValue("@user_name", user.UserName);
                command.Parameters.AddWithValue("@password", user.Password);
                // The application-wide salt goes in as a parameter, while the per-user salt comes
                // from the row itself, so the caller needs only the user name and the plain
                // password.
                command.Parameters.AddWithValue("@salt", Models.User.MainSalt);
                command.Parameters.AddWithValue("@status", UserStatus.Active.Id);

                using (MySqlDataReader result = command.ExecuteReader())
                {
                    // On a match the passed-in model is filled in place, so the caller keeps its
                    // own reference and reads the loaded id, type and names from it after a true
                    // result.
                    if (result.Read())
                    {
                        user.Id = result.GetInt32("id");
                        // The explicit conversion from int turns the stored status id back into a
                        // UserStatus; the same is done for the type below.
                        user.Status = (UserStatus)result.GetInt32("status");
                        user.Salt = result.GetString("salt");
                        user.Type = (UserType)result.GetInt32("type");
                        user.UserName = result.GetString("user_name");
                        // After a successful login the Password property holds the stored hash
                        // from the row, no longer the text the caller supplied.
                        user.Password = result.GetString("password");
                        user.FirstName = result.GetString("first_name");
                        user.LastName = result.GetString("last_name");
                        user.Email = result.GetString("email");
                        isLogin = true;
                    }

                    result.Close();
                }
            }

            return isLogin;
        }

        /// <summary>
        /// Get list count
        /// </summary>
        /// <returns></returns>
        public int GetListCount()
        {
            int count = 0;
            using (MySqlCommand command = CreateCommand())
            {
                // Uses the same status filter as GetList so the total matches the rows that paging
                // can reach, excluding only soft-deleted users.
                command.CommandText = @"SELECT COUNT(*) FROM user WHERE status!=@status";
                command.Parameters.AddWithValue("@status", Models.UserStatus.Deleted.Id);
                count = Convert.ToInt32(command.ExecuteScalar());
            }
            return count;
        }

        /// <summary>
        /// Get user list
        /// </summary>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        public List<Models.User> GetList(int currentPage, int rowCount)
        {
            List<Models.User> list = new List<Models.User>();
            // Converts a zero-based page index into a row offset: page 2 with 20 rows per page
            // gives offset 40, so the query reads LIMIT 40,20 and returns rows 41 to 60.
            currentPage *= rowCount;
            using (MySqlCommand command = CreateCommand())
            {
                // Password and salt are deliberately not selected, so list items leave those
                // properties at their defaults; ORDER BY id keeps page boundaries stable between
                // requests.
                command.CommandText = @"SELECT id, status, type, user_name, first_name, last_name, email 
                FROM user 
                WHERE status!=@status
                ORDER BY id
                LIMIT " + currentPage + "," + rowCount;

                command.Parameters.AddWithValue("@status", Models.UserStatus.Deleted.Id);

                MySqlDataReader result = command.ExecuteReader();
                Models.User item;
                // An empty list results when the offset is past the last row or no users remain.
                while (result.Read())
                {
                    item = new Models.User();
                    item.Id = result.GetInt32("id");
                    item.Status = (Models.UserStatus)result.GetInt32("status");
                    item.Type = (Models.UserType)result.GetInt32("type");
                    item.UserName = result.GetString("user_name");
                    item.FirstName = result.GetString("first_name");
                    item.LastName = result.GetString("last_name");
                    item.Email = result.GetString("email");
                    list.Add(item);
                }
                result.Close();
            }
            return list;
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool Insert(Models.User user)
        {
            bool isInserted = false;
            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"INSERT INTO user (status, type, user_name, password, salt, first_name, last_name, email)
                VALUES(@status, @type, @user_name, @password, @salt, @first_name, @last_name, @email)";
                // Both status and type come from the model, so the caller must set them; a null
                // Status or Type throws before anything is written.
                command.Parameters.AddWithValue("@status", user.Status.Id);
                command.Parameters.AddWithValue("@type", user.Type.Id);
                command.Parameters.AddWithValue("@user_name", user.UserName);
                command.Parameters.AddWithValue("@password", user.Password);
                command.Parameters.AddWithValue("@salt", user.Salt);
                command.Parameters.AddWithValue("@first_name", user.FirstName);
                command.Parameters.AddWithValue("@last_name", user.LastName);
                command.Parameters.AddWithValue("@email", user.Email);
                // Success requires exactly one inserted row.
                isInserted = command.ExecuteNonQuery() == 1;
            }
            return isInserted;
        }

        /// <summary>
        /// Delete users
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool Delete(int[] ids)
        {
            // Starts as true and is only cleared by the catch block, so an empty ids array commits
            // an empty transaction and reports success.
            bool isDeleted = true;
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            try
            {
                // All ids are updated inside one transaction, so either every listed user is
                // soft-deleted or, if any statement throws, none are.
                transaction = Connection.BeginTransaction();
                command = CreateCommand();
                command.Transaction = transaction;

                // The status!=@status condition skips users that are already deleted, so repeating
                // a delete does not add a second prefix to their name and email.
                command.CommandText = @"UPDATE user SET status=@status, user_name=CONCAT(@pre, '_', user_name), email=CONCAT(@pre, '_', email) WHERE id=@id AND status!=@status";
                command.Parameters.AddWithValue("@pre", "");
                command.Parameters.AddWithValue("@status", Models.UserStatus.Deleted.Id);
                // Parameters are created once and only their values change per id, which lets the
                // same command run for every element of ids.
                command.Parameters.AddWithValue("@id", 0);

                foreach (int id in ids)
                {
                    // A fourteen-digit timestamp in year, month, day, hour, minute, second order
                    // plus an underscore is put before the user name and email, so the stored
                    // values no longer equal the originals once the user is deleted.
                    command.Parameters["@pre"].Value = DateTime.Now.ToString("yyyyMMddHHmmss");
                    command.Parameters["@id"].Value = id;
                    // The affected-row count is ignored, so an id that does not exist or is
                    // already deleted does not count as a failure.
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction != null)
                {
                    // Rolling back undoes the rows already updated in this call before the
                    // exception is swallowed and false is returned.
                    transaction.Rollback();
                    transaction.Dispose();
                }
                isDeleted = false;
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
                if (command != null)
                {
                    command.Dispose();
                }
            }
            return isDeleted;
        }

        /// <summary>
        /// Get autocomplete list
        /// </summary>
        /// <returns></returns>
        public List<Models.User> GetAutocompleteList()
        {
            List<Models.User> list = new List<Models.User>();
            using (MySqlCommand command = CreateCommand())
            {
                // Only active users are offered, and only id and name fields are loaded for
                // display in a picker.
                command.CommandText = @"SELECT id, user_name, first_name, last_name FROM user WHERE status=@status";
                command.Parameters.AddWithValue("@status", Models.UserStatus.Active.Id);

                MySqlDataReader result = command.ExecuteReader();
                Models.User item;

                while (result.Read())
                {
                    item = new Models.User();
                    item.Id = result.GetInt32("id");
                    item.UserName = result.GetString("user_name");
                    item.FirstName = result.GetString("first_name");
                    item.LastName = result.GetString("last_name");
                    list.Add(item);
                }

                result.Close();
            }

            return list;
        }

        /// <summary>
        /// Get for edit
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public Models.User GetForEdit(Models.User user)
        {
            // The result is always a new object, never null: when no row matches the id, the
            // caller gets a User with default field values.
            Models.User result = new Models.User();
            using (MySqlCommand command = CreateCommand())
            {
                // No status filter is applied here, so soft-deleted users, with their prefixed
                // name and email, can still be loaded by id.
                command.CommandText = @"SELECT id, type, status, password, salt, user_name, first_name, last_name, email FROM user WHERE id=@id LIMIT 0,1";
                command.Parameters.AddWithValue("@id", user.Id);

                MySqlDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    result.Id = reader.GetInt32("id");
                    // Here type and status are built through constructors from the stored ids,
                    // where Authorization and GetList use casts.
                    result.Type = new Models.UserType(reader.GetInt32("type"));
                    result.Status = new Models.UserStatus(reader.GetInt32("status"));
                    // Unlike the list queries, password and salt are loaded, so a later Update
                    // with this object writes the same hash and salt back unless the caller
                    // changes them.
                    result.Password = reader.GetString("password");
                    result.Salt = reader.GetString("salt");
                    result.UserName = reader.GetString("user_name");
                    result.FirstName = reader.GetString("first_name");
                    result.LastName = reader.GetString("last_name");
                    result.Email = reader.GetString("email");
                }

                reader.Close();
            }
            return result;
        }

        /// <summary>
        /// Get autocomplete list for role in projcet.
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public List<Models.User> GetAutocompleteListForRoleInProject(Models.Project project)
        {
            List<Models.User> list = new List<Models.User>();
            using (MySqlCommand command = CreateCommand())
            {
                // Finds active users not yet assigned to the given project: the LEFT JOIN keeps
                // every user, pu.role is NULL when there is no membership row, and HAVING
                // is_in_project=0 discards anyone who has one.
                command.CommandText = @"SELECT u.id, u.user_name, u.first_name, u.last_name, IF(pu.role IS NULL, 0 , 1) AS is_in_project
                FROM user AS u
                LEFT JOIN project_user AS pu ON u.id=pu.user_id AND pu.project_id=@project_id
                WHERE u.status=@status
                GROUP BY u.id
                HAVING is_in_project=0";
                command.Parameters.AddWithValue("@status", Models.UserStatus.Active.Id);
                command.Parameters.AddWithValue("@project_id", project.Id);

                MySqlDataReader result = command.ExecuteReader();
                Models.User item;
                while (result.Read())
                {
                    item = new Models.User();
                    item.Id = result.GetInt32("id");
                    item.UserName = result.GetString("user_name");
                    item.FirstName = result.GetString("first_name");
                    item.LastName = result.GetString("last_name");
                    list.Add(item);
                }

                result.Close();
            }

            return list;
        }

        /// <summary>
        /// Get autocomplete list by project
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public List<Models.User> GetAutocompleteListByProject(Models.Project project)
        {
            List<Models.User> list = new List<Models.User>();
            using (MySqlCommand command = CreateCommand())
            {
                // Although written as a LEFT JOIN, the pu.project_id condition in WHERE drops
                // users without a membership row, so only active members of the project are
                // returned, whatever their role.
                command.CommandText = @"SELECT u.id, u.user_name, u.first_name, u.last_name
                FROM user AS u
                LEFT JOIN project_user AS pu ON u.id=pu.user_id AND pu.project_id=@project_id
                WHERE u.status=@status AND pu.project_id=@project_id
                GROUP BY u.id";
                command.Parameters.AddWithValue("@status", Models.UserStatus.Active.Id);
                command.Parameters.AddWithValue("@project_id", project.Id);

                MySqlDataReader result = command.ExecuteReader();
                Models.User item;
                while (result.Read())
                {
                    item = new Models.User();
                    item.Id = result.GetInt32("id");
                    item.UserName = result.GetString("user_name");
                    item.FirstName = result.GetString("first_name");
                    item.LastName = result.GetString("last_name");
                    list.Add(item);
                }

                result.Close();
            }

            return list;
        }

        /// <summary>
        /// Get autocpmplete tester list.
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public List<Models.User> GetAutocompleteTesterListByProject(Models.Project project)
        {
            List<Models.User> list = new List<Models.User>();
            using (MySqlCommand command = CreateCommand())
            {
                // Returns active users who are either project managers or testers in the given
                // project; each branch selects one role, and UNION merges them.
                command.CommandText = @"
                (SELECT u1.id, u1.user_name, u1.first_name, u1.last_name
                FROM user AS u1
                LEFT JOIN project_user AS pu1 ON u1.id=pu1.user_id
                WHERE u1.status=@status AND pu1.role=@role1 AND pu1.project_id=@project_id
                GROUP BY u1.id)
                UNION
                (SELECT u2.id, u2.user_name, u2.first_name, u2.last_name
                FROM user AS u2
                LEFT JOIN project_user AS pu2 ON u2.id=pu2.user_id
                WHERE u2.status=@status AND pu2.role=@role2 AND pu2.project_id=@project_id
                GROUP BY u2.id)";
                command.Parameters.AddWithValue("@status", Models.UserStatus.Active.Id);
                command.Parameters.AddWithValue("@role1", Models.ProjectRole.ProjectManager.Id);
                command.Parameters.AddWithValue("@role2", Models.ProjectRole.Tester.Id);
                // The same @project_id value is used by both branches of the union.
                command.Parameters.AddWithValue("@project_id", project.Id);

                MySqlDataReader result = command.ExecuteReader();
                Models.User item;
                while (result.Read())
                {
                    item = new Models.User();
                    item.Id = result.GetInt32("id");
                    item.UserName = result.GetString("user_name");
                    item.FirstName = result.GetString("first_name");
                    item.LastName = result.GetString("last_name");
                    list.Add(item);
                }

                result.Close();
            }

            return list;
        }

        /// <summary>
        /// Get autocomplete mender list by project.
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public List<Models.User> GetAutocompleteMenderListByProject(Models.Project project)
        {
            List<Models.User> list = new List<Models.User>();
            using (MySqlCommand command = CreateCommand())
            {
                // Returns active users holding the Mender role in the given project; the role and
                // project conditions in WHERE make the LEFT JOIN behave like an inner join.
                command.CommandText = @"SELECT u.id, u.user_name, u.first_name, u.last_name
                FROM user AS u
                LEFT JOIN project_user AS pu ON u.id=pu.user_id
                WHERE u.status=@status AND pu.role=@role AND pu.project_id=@project_id
                GROUP BY u.id";
                command.Parameters.AddWithValue("@status", Models.UserStatus.Active.Id);
                command.Parameters.AddWithValue("@role", Models.ProjectRole.Mender.Id);
                command.Parameters.AddWithValue("@project_id", project.Id);

                MySqlDataReader result = command.ExecuteReader();
                Models.User item;
                while (result.Read())
                {
                    item = new Models.User();
                    item.Id = result.GetInt32("id");
                    item.UserName = result.GetString("user_name");
                    item.FirstName = result.GetString("first_name");
                    item.LastName = result.GetString("last_name");
                    list.Add(item);
                }

                result.Close();
            }

            return list;
        }

        #endregion
    }
}
