/*
 * Manages the rows in project_user that link users to projects with a role, through parameterized
 * MySQL commands from the inherited CreateCommand. The two list reads join to the project or user
 * table and skip rows whose project or user has the deleted status. They return dictionaries keyed
 * by the id of the other side. The two GetForEdit methods and GetUserRoleInProject look up one
 * membership by its project and user ids. Insert and Update write one row, and the two bulk
 * deletes remove several memberships inside one transaction on the inherited Connection. Every
 * method needs the objects it reads ids from to be non-null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MrBuggy.Models;

namespace MrBuggy.Tables
{
    public class ProjectUser : Classes.DBTable
    {
        /// <summary>
        /// Builds one Project per membership of the user, keyed by project id, each paired with the
        /// passed user object and its stored role. Dictionary.Add throws on a repeated key, so two
        /// rows for the same user and project make the call fail with an exception.
        /// </summary>
        public Dictionary<int, Models.ProjectUser> GetListByUser(Models.User user)
        {
            Dictionary<int, Models.ProjectUser> dictionary = new Dictionary<int, Models.ProjectUser>();
            Models.Project project;
            Models.ProjectUser up;
            using (var command = CreateCommand())
            {
                command.CommandText = @"SELECT p.id, p.status, p.prefix, p.name, p.description, pu.role
                FROM project_user AS pu
                INNER JOIN project AS p ON pu.project_id=p.id
                WHERE pu.user_id=@user_id AND p.status!=@status";
                command.Parameters.AddWithValue("@user_id", user.Id);
                // Projects whose status equals the deleted status id are left out of the result.
                command.Parameters.AddWithValue("@status", Models.ProjectStatus.Deleted.Id);

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        project = new Models.Project();
                        project.Id = reader.GetInt32("id");
                        project.Status = new ProjectStatus(reader.GetInt32("status"));
                        project.Prefix = reader.GetString("prefix");
                        project.Name = reader.GetString("name");
                        project.Description = reader.GetString("description");

                        up = new Models.ProjectUser();
                        up.Project = project;
                        up.User = user;
                        up.Role = new ProjectRole(reader.GetInt32("role"));
                        dictionary.Add(up.Project.Id, up);
                    }
                    reader.Close();
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Mirror of GetListByUser from the project side. It builds one User per member, keyed by
        /// user id, each pointing at the passed project object, and a repeated user row makes
        /// Dictionary.Add throw.
        /// </summary>
        public Dictionary<int, Models.ProjectUser> GetListByProject(Models.Project project)
        {
            Dictionary<int, Models.ProjectUser> dictionary = new Dictionary<int, Models.ProjectUser>();
            Models.User user;
            Models.ProjectUser up;
            using (var command = CreateCommand())
            {
                command.CommandText = @"SELECT u.id, u.status, u.type, u.user_name, u.first_name, u.last_name, u.email, pu.role
                FROM project_user AS pu
                INNER JOIN user AS u ON pu.user_id=u.id
                WHERE pu.project_id=@project_id AND u.status!=@status";
                command.Parameters.AddWithValue("@project_id", project.Id);
                // Members whose user status equals the deleted status id are left out.
                command.Parameters.AddWithValue("@status", Models.UserStatus.Deleted.Id);

                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    user = new Models.User();
                    user.Id = reader.GetInt32("id");
                    user.Status = (UserStatus)reader.GetInt32("status");
                    user.Type = (UserType)reader.GetInt32("type");
                    user.UserName = reader.GetString("user_name");
                    user.FirstName = reader.GetString("first_name");
                    user.LastName = reader.GetString("last_name");
                    user.Email = reader.GetString("email");

                    up = new Models.ProjectUser();
                    up.Project = project;
                    up.User = user;
                    up.Role = new ProjectRole(reader.GetInt32("role"));
                    dictionary.Add(up.User.Id, up);
                }
                reader.Close();
            }

            return dictionary;
        }

        public bool Insert(Models.ProjectUser projectUser)
        {
            bool inserted = false;

            using (var command = CreateCommand())
            {
                // Stores the pair with the role's id; the result is true only when exactly one row
                // was added.
                command.CommandText = "INSERT INTO project_user (project_id, user_id, role) VALUES(@project_id, @user_id, @role)";
                command.Parameters.AddWithValue("@project_id", projectUser.Project.Id);
                command.Parameters.AddWithValue("@user_id", projectUser.User.Id);
                command.Parameters.AddWithValue("@role", projectUser.Role.Id);
                inserted = command.ExecuteNonQuery() == 1;
            }

            return inserted;
        }

        /// <summary>
        /// Wraps the two models in a new ProjectUser and delegates, so it also returns null when
        /// the user is not a member of the project.
        /// </summary>
        public Models.ProjectUser GetForEdit(Models.Project project, Models.User user)
        {
            return GetForEdit(new Models.ProjectUser(project, user));
        }

        /// <summary>
        /// Returnes null if user was not found
        /// </summary>
        public Models.ProjectUser GetForEdit(Models.ProjectUser projectUser)
        {
            using (var command = CreateCommand())
            {
                // The inner joins need the membership, project and user rows all to exist, and
                // GROUP BY with LIMIT 0,1 yields at most one row. Unlike the list reads, no status
                // is filtered, so a deleted project or user is still returned along with its
                // status.
                command.CommandText = @"SELECT p.status AS project_status, p.name, pu.role, u.status AS user_status, u.user_name, u.first_name, u.last_name
                FROM project_user AS pu
                INNER JOIN project AS p ON pu.project_id=p.id
                INNER JOIN user AS u ON pu.user_id=u.id
                WHERE pu.project_id=@project_id AND pu.user_id=@user_id
                GROUP BY pu.project_id, pu.user_id 
                LIMIT 0,1";
                command.Parameters.AddWithValue("@project_id", projectUser.Project.Id);
                command.Parameters.AddWithValue("@user_id", projectUser.User.Id);

                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    // Writes straight into the caller's Project and User objects, so those objects
                    // keep the loaded values after the method returns.
                    projectUser.Project.Status = new ProjectStatus(reader.GetInt32("project_status"));
                    projectUser.Project.Name = reader.GetString("name");
                    projectUser.User.Status = new UserStatus(reader.GetInt32("user_status"));
                    projectUser.User.UserName = reader.GetString("user_name");
                    projectUser.User.FirstName = reader.GetString("first_name");
                    projectUser.User.LastName = reader.GetString("last_name");
                    projectUser.Role = new ProjectRole(reader.GetInt32("role"));
                }
                else
                {
                    // With no row the method returns null, but the caller's Project and User
                    // objects are left as they were.
                    projectUser = null;
                }
                reader.Close();
            }
            return projectUser;
        }

        public bool Update(Models.ProjectUser projectUser)
        {
            bool updated = false;

            using (var command = CreateCommand())
            {
                // Only the role can change. A pair with no membership row gives 0 affected rows
                // and false.
                command.CommandText = "UPDATE project_user SET role= @role WHERE project_id=@project_id AND user_id=@user_id";
                command.Parameters.AddWithValue("@project_id", projectUser.Project.Id);
                command.Parameters.AddWithValue("@user_id", projectUser.User.Id);
                command.Parameters.AddWithValue("@role", projectUser.Role.Id);
                updated = command.ExecuteNonQuery() == 1;
            }

            return updated;
        }

        public bool DeleteUsersFromProject(Models.Project project, int[] ids)
        {
            bool result = true;
            MySql.Data.MySqlClient.MySqlTransaction transaction = null;
            MySql.Data.MySqlClient.MySqlCommand command = null;

            try
            {
                transaction = Connection.BeginTransaction();
                command = CreateCommand();
                command.Transaction = transaction;
                // The project id is fixed, and each array element is taken as a user id that
                // replaces the 0 placeholder before each run. Ids that are not members delete
                // nothing and are not reported.
                command.CommandText = "DELETE FROM project_user WHERE project_id=@project_id AND user_id=@user_id";
                command.Parameters.AddWithValue("@project_id", project.Id);
                command.Parameters.AddWithValue("@user_id", 0);
                
                foreach (var id in ids)
                {
                    command.Parameters["@user_id"].Value = id;
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch(Exception ex)
            {
                // Any exception, a null array included, rolls back all deletes of this call and
                // turns the result into false. An empty array commits nothing and returns true.
                if (transaction != null)
                {
                    transaction.Rollback();
                    transaction.Dispose();
                }
                result = false;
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

            return result;
        }

        public bool DeleteProjectsFromUser(Models.User user, int[] ids)
        {
            bool result = true;
            MySql.Data.MySqlClient.MySqlTransaction transaction = null;
            MySql.Data.MySqlClient.MySqlCommand command = null;

            try
            {
                transaction = Connection.BeginTransaction();
                command = CreateCommand();
                command.Transaction = transaction;
                // Inverse of DeleteUsersFromProject: the user id is fixed and each array element
                // is a project id. All rows are removed in one transaction, with the same rollback
                // on any exception.
                command.CommandText = "DELETE FROM project_user WHERE user_id=@user_id AND project_id=@project_id";
                command.Parameters.AddWithValue("@user_id", user.Id);
                command.Parameters.AddWithValue("@project_id", 0);

                foreach (var id in ids)
                {
                    command.Parameters["@project_id"].Value = id;
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch (Exception ex)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                    transaction.Dispose();
                }
                result = false;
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

            return result;
        }

        /// <summary>
        /// Returns the stored role for the pair, or null when there is no membership row. It also
        /// returns null when the project or user row is missing, since both inner joins must match.
        /// Deleted status is not filtered here.
        /// </summary>
        public ProjectRole GetUserRoleInProject(Models.Project project, Models.User user)
        {
            ProjectRole role = null;

            using (var command = CreateCommand())
            {
                command.CommandText = @"SELECT pu.role
                FROM project_user AS pu
                INNER JOIN project AS p ON pu.project_id=p.id
                INNER JOIN user AS u ON pu.user_id=u.id
                WHERE pu.project_id=@project_id AND pu.user_id=@user_id
                GROUP BY pu.project_id, pu.user_id 
                LIMIT 0,1";
                command.Parameters.AddWithValue("@project_id", project.Id);
                command.Parameters.AddWithValue("@user_id", user.Id);

                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    role = new ProjectRole(reader.GetInt32("role"));
                }
                reader.Close();
            }
            
            return role;
        }
    }
}
