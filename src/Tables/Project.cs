/*
 * Reads and writes project rows in a MySQL database, joining project_user and user to attach each
 * project's manager, and maps reader rows into Project and User models. Each read method builds a
 * command from the inherited CreateCommand, binds parameters and fills models column by column;
 * most read queries leave out projects whose status is Deleted. GetListCount with GetList, and
 * GetListCountByUser with GetListByUser, pair a total with one zero-based page for paging. Insert,
 * Update and Delete run their statements in a transaction on the inherited Connection, return true
 * on commit and roll back and return false on any exception. Delete marks projects rather than
 * removing rows, renaming them with a timestamp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy.Tables
{
    /// <summary>
    /// Table gateway built on DBTable, which supplies CreateCommand, Connection and
    /// GetLastInsertedId; the model class shares this class's name, so models are written fully
    /// qualified as MrBuggy.Models.Project.
    /// </summary>
    public class Project : DBTable
    {
        /// <summary>
        /// Counts projects whose status is not Deleted with COUNT(*) alone, with no join on
        /// project_user; it sizes the pages that GetList returns.
        /// </summary>
        public int GetListCount()
        {
            int count = 0;
            
            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"SELECT COUNT(*) FROM project WHERE status!=@status";
                command.Parameters.AddWithValue("@status", ProjectStatus.Deleted.Id);
                // ExecuteScalar returns an object, so Convert.ToInt32 turns it into the int
                // result.
                count = Convert.ToInt32(command.ExecuteScalar());
            }

            return count;
        }

        /// <summary>
        /// Returns one page of non-deleted projects, each with ProjectManager filled from the
        /// project_user row holding the manager role; the inner joins drop any project lacking such
        /// a row.
        /// </summary>
        public List<MrBuggy.Models.Project> GetList(int currentPage, int rowCount)
        {
            List<MrBuggy.Models.Project> _projects = new List<MrBuggy.Models.Project>();
            MrBuggy.Models.Project _aProject;

            // Turns the zero-based page number into a row offset: page 2 with 10 rows gives offset
            // 20, so the query ends LIMIT 20,10 and returns rows 21 to 30; page 0 starts at the
            // first row.
            currentPage = currentPage * rowCount;

            using (MySqlCommand command = CreateCommand())
            {
                // GROUP BY p.id keeps one row per project even when several project_user rows
                // carry the manager role.
                command.CommandText = @"SELECT p.id, p.status, p.prefix, p.name, p.description, pu.user_id, u.first_name, u.last_name , u.user_name, u.email
                FROM project AS p
                INNER JOIN project_user AS pu ON p.id=pu.project_id
                INNER JOIN user AS u ON pu.user_id=u.id
                WHERE pu.role=@role AND p.status!=@status
                GROUP BY p.id
                LIMIT " + currentPage + "," + rowCount;
                command.Parameters.AddWithValue("@role", ProjectRole.ProjectManager.Id);
                command.Parameters.AddWithValue("@status", ProjectStatus.Deleted.Id);
                
                MySqlDataReader dataReader = command.ExecuteReader();
                // Rows are read until Read returns false; with no rows the empty list is returned,
                // never null.
                while (dataReader.Read())
                {
                    // Each row becomes a new Project whose ProjectManager is a fresh User built
                    // from the joined user columns.
                    _aProject = new MrBuggy.Models.Project();
                    _aProject.Id = dataReader.GetInt32("id");
                    _aProject.Status = new ProjectStatus( dataReader.GetInt32("status") );
                    _aProject.Prefix = dataReader.GetString("prefix");
                    _aProject.Name = dataReader.GetString("name");
                    _aProject.Description = dataReader.GetString("description");
                    _aProject.ProjectManager = new MrBuggy.Models.User();
                    _aProject.ProjectManager.Id = dataReader.GetInt32("user_id");
                    _aProject.ProjectManager.FirstName = dataReader.GetString("first_name");
                    _aProject.ProjectManager.LastName = dataReader.GetString("last_name");
                    _aProject.ProjectManager.UserName = dataReader.GetString("user_name");
                    _aProject.ProjectManager.Email = dataReader.GetString("email");

                    _projects.Add(_aProject);
                }
                dataReader.Close();
            }

            return _projects;
        }

        /// <summary>
        /// Counts the given user's project_user rows on projects not marked Deleted; it is the
        /// total paired with GetListByUser.
        /// </summary>
        public int GetListCountByUser(MrBuggy.Models.User user)
        {
            int count = 0;

            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"SELECT COUNT(*)
                FROM project AS p 
                INNER JOIN project_user AS pu ON p.id=pu.project_id 
                WHERE p.status!=@status AND pu.user_id=@user_id";
                command.Parameters.AddWithValue("@status", ProjectStatus.Deleted.Id);
                command.Parameters.AddWithValue("@user_id", user.Id);
                count = Convert.ToInt32(command.ExecuteScalar());
            }

            return count;
        }

        /// <summary>
        /// Returns one zero-based page of non-deleted projects in which the user has any role,
        /// using the same offset arithmetic as GetList.
        /// </summary>
        public List<MrBuggy.Models.Project> GetListByUser(MrBuggy.Models.User user, int currentPage, int rowCount)
        {
            List<MrBuggy.Models.Project> _projects = new List<MrBuggy.Models.Project>();
            MrBuggy.Models.Project _aProject;

            currentPage = currentPage * rowCount;

            using (MySqlCommand command = CreateCommand())
            {
                // The user filter picks the given user's membership row, and the role filter
                // joins each project to its manager row, whose user fills ProjectManager.
                command.CommandText = @"SELECT p.id, p.status, p.prefix, p.name, p.description, pm.user_id, u.first_name, u.last_name , u.user_name, u.email
                FROM project AS p
                INNER JOIN project_user AS pu ON p.id=pu.project_id
                INNER JOIN project_user AS pm ON p.id=pm.project_id AND pm.role=@role
                INNER JOIN user AS u ON pm.user_id=u.id
                WHERE p.status!=@status AND pu.user_id=@user_id
                GROUP BY p.id
                LIMIT " + currentPage + "," + rowCount;
                command.Parameters.AddWithValue("@role", ProjectRole.ProjectManager.Id);
                command.Parameters.AddWithValue("@status", ProjectStatus.Deleted.Id);
                command.Parameters.AddWithValue("@user_id", user.Id);

                MySqlDataReader dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    _aProject = new MrBuggy.Models.Project();
                    _aProject.Id = dataReader.GetInt32("id");
                    _aProject.Status = new ProjectStatus(dataReader.GetInt32("status"));
                    _aProject.Prefix = dataReader.GetString("prefix");
                    _aProject.Name = dataReader.GetString("name");
                    _aProject.Description = dataReader.GetString("description");
                    _aProject.ProjectManager = new MrBuggy.Models.User();
                    // This user_id comes from pm, the manager row, not from the given user's
                    // membership row pu.
                    _aProject.ProjectManager.Id = dataReader.GetInt32("user_id");
                    _aProject.ProjectManager.FirstName = dataReader.GetString("first_name");
                    _aProject.ProjectManager.LastName = dataReader.GetString("last_name");
                    _aProject.ProjectManager.UserName = dataReader.GetString("user_name");
                    _aProject.ProjectManager.Email = dataReader.GetString("email");

                    _projects.Add(_aProject);
                }
                dataReader.Close();
            }

            return _projects;
        }

        /// <summary>
        /// Returns every non-deleted project the user belongs to, unpaged. ProjectManager is filled
        /// from the given user's own project_user and user rows, whatever role that row holds, so
        /// each returned project carries the given user's details. GROUP BY keeps one row per
        /// project when the user holds several roles in it.
        /// </summary>
        public List<MrBuggy.Models.Project> GetListForIncidentByUser(MrBuggy.Models.User user)
        {
            List<MrBuggy.Models.Project> _projects = new List<MrBuggy.Models.Project>();
            MrBuggy.Models.Project _aProject;

            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"SELECT p.id, p.status, p.prefix, p.name, p.description, pu.user_id, u.first_name, u.last_name , u.user_name, u.email
                FROM project AS p
                INNER JOIN project_user AS pu ON p.id=pu.project_id
                INNER JOIN user AS u ON pu.user_id=u.id
                WHERE p.status!=@status AND pu.user_id=@user_id
                GROUP BY p.id";
                command.Parameters.AddWithValue("@status", ProjectStatus.Deleted.Id);
                command.Parameters.AddWithValue("@user_id", user.Id);

                MySqlDataReader dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    _aProject = new MrBuggy.Models.Project();
                    _aProject.Id = dataReader.GetInt32("id");
                    _aProject.Status = new ProjectStatus(dataReader.GetInt32("status"));
                    _aProject.Prefix = dataReader.GetString("prefix");
                    _aProject.Name = dataReader.GetString("name");
                    _aProject.Description = dataReader.GetString("description");
                    _aProject.ProjectManager = new MrBuggy.Models.User();
                    _aProject.ProjectManager.Id = dataReader.GetInt32("user_id");
                    _aProject.ProjectManager.FirstName = dataReader.GetString("first_name");
                    _aProject.ProjectManager.LastName = dataReader.GetString("last_name");
                    _aProject.ProjectManager.UserName = dataReader.GetString("user_name");
                    _aProject.ProjectManager.Email = dataReader.GetString("email");

                    _projects.Add(_aProject);
                }
                dataReader.Close();
            }

            return _projects;
        }

        /// <summary>
        /// Looks up the user holding the manager role on the project, stores that user in
        /// project.ProjectManager and returns it, so the passed project is changed. Only the first
        /// row is read. With no matching row the project is left as it was and its existing
        /// ProjectManager, possibly null, is returned. Status is not filtered, so deleted projects
        /// resolve too.
        /// </summary>
        public MrBuggy.Models.User GetProjectManagerByProject(MrBuggy.Models.Project project)
        {
            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"SELECT u.id, u.first_name, u.last_name , u.user_name, u.email
                FROM user AS u
                INNER JOIN project_user AS pu ON u.id=pu.user_id
                WHERE pu.role=@role AND pu.project_id=@project_id
                GROUP BY u.id";
                command.Parameters.AddWithValue("@role", ProjectRole.ProjectManager.Id);
                command.Parameters.AddWithValue("@project_id", project.Id);

                MySqlDataReader dataReader = command.ExecuteReader();
                if (dataReader.Read())
                {
                    project.ProjectManager = new MrBuggy.Models.User();
                    project.ProjectManager.Id = dataReader.GetInt32("id");
                    project.ProjectManager.FirstName = dataReader.GetString("first_name");
                    project.ProjectManager.LastName = dataReader.GetString("last_name");
                    project.ProjectManager.UserName = dataReader.GetString("user_name");
                    project.ProjectManager.Email = dataReader.GetString("email");

                    
                }
                dataReader.Close();
            }

            return project.ProjectManager;
        }

        /// <summary>
        /// Creates the project row and the project_user row that makes project.ProjectManager its
        /// manager, both inside one transaction; project.ProjectManager must be set. Any exception
        /// rolls back, is swallowed, and the call returns false.
        /// </summary>
        public bool Insert(MrBuggy.Models.Project project)
        {
            bool result = true;
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            try
            {
                // Create a transaction
                transaction = Connection.BeginTransaction();
                command = CreateCommand();
                command.Transaction = transaction;

                // Insert a project - if successful, the transaction will be committed
                command.CommandText = @"INSERT INTO project (status, prefix, name, description) VALUES(@status, @prefix, @name, @description)";
                // Status is always Active here; any Status on the passed project is ignored.
                command.Parameters.AddWithValue("@status", ProjectStatus.Active.Id);
                command.Parameters.AddWithValue("@prefix", project.Prefix);
                command.Parameters.AddWithValue("@name", project.Name);
                command.Parameters.AddWithValue("@description", project.Description);
                command.ExecuteNonQuery();

                // Get inserted project id
                project.Id = GetLastInsertedId(command);

                // Insert a project_user - if successful, the transaction will be committed
                command.CommandText = @"INSERT INTO project_user (project_id, user_id, role) VALUES(@project_id, @user_id, @role)";
                // The same command is reused, so these parameters are added alongside the earlier
                // ones; each statement uses only the names it references.
                command.Parameters.AddWithValue("@project_id", project.Id);
                command.Parameters.AddWithValue("@user_id", project.ProjectManager.Id);
                command.Parameters.AddWithValue("@role", ProjectRole.ProjectManager.Id);
                command.ExecuteNonQuery();

                // Commit the transaction
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // Roll back when any error occures
                if (transaction != null) { transaction.Rollback(); transaction.Dispose(); }

                result = false;
            }
            finally
            {
                if (transaction != null) { transaction.Dispose(); }
                if (command != null) { command.Dispose(); }
            }

            return result;
        }

        /// <summary>
        /// Writes prefix, name and description and moves the manager role to project.ProjectManager
        /// in one transaction; status is left unchanged. If the project has no manager row, the
        /// second update changes nothing and the call still returns true.
        /// </summary>
        public bool Update(MrBuggy.Models.Project project)
        {
            bool result = true;
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            try
            {
                // Create a transaction
                transaction = Connection.BeginTransaction();
                command = CreateCommand();
                command.Transaction = transaction;

                // Update a project - if successful, the transaction will be committed
                command.CommandText = @"UPDATE project SET prefix=@prefix, name=@name, description=@description WHERE id=@id";
                command.Parameters.AddWithValue("@prefix", project.Prefix);
                command.Parameters.AddWithValue("@name", project.Name);
                command.Parameters.AddWithValue("@description", project.Description);
                command.Parameters.AddWithValue("@id", project.Id);
                command.ExecuteNonQuery();

                // Update a project_user - if successful, the transaction will be committed
                command.CommandText = @"UPDATE project_user SET user_id=@user_id WHERE project_id=@project_id AND role=@role";
                // The parameters from the first statement, including @id, stay on the command; the
                // second statement uses only the three added here.
                command.Parameters.AddWithValue("@project_id", project.Id);
                command.Parameters.AddWithValue("@user_id", project.ProjectManager.Id);
                command.Parameters.AddWithValue("@role", ProjectRole.ProjectManager.Id);
                command.ExecuteNonQuery();

                // Commit the transaction
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // Roll back when any error occures
                if (transaction != null) { transaction.Rollback(); transaction.Dispose(); }

                result = false;
            }
            finally
            {
                if (transaction != null) { transaction.Dispose(); }
                if (command != null) { command.Dispose(); }
            }

            return result;
        }

        /// <summary>
        /// Marks each listed project Deleted in one transaction and prefixes both prefix and name
        /// with a timestamp. An empty array runs no update and commits, returning true; one failing
        /// id rolls back every id in the call.
        /// </summary>
        public bool Delete(int[] ids)
        {
            bool result = true;
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            try
            {
                // Create a transaction
                transaction = Connection.BeginTransaction();
                command = CreateCommand();
                command.Transaction = transaction;

                // Mark the projects as deleted - if successful, the transaction will be committed
                command.CommandText = @"UPDATE project SET status=@status, prefix=CONCAT(@pre, '_', prefix), name=CONCAT(@pre, '_', name) WHERE id=@id AND status!=@status";
                // The stamp is the local time formatted yyyyMMddHHmmss, so prefix ABC becomes the
                // 14 digits followed by _ABC. It is taken once before the loop, so every project
                // in one call gets the same stamp.
                command.Parameters.AddWithValue("@pre", DateTime.Now.ToString("yyyyMMddHHmmss"));
                // The same Deleted id serves both SET and the WHERE filter, so a project already
                // deleted matches no row and is not prefixed again; an id listed twice is renamed
                // only once.
                command.Parameters.AddWithValue("@status", ProjectStatus.Deleted.Id);
                // Added once with a placeholder value and rebound for each id in the loop, so one
                // command runs for every project.
                command.Parameters.AddWithValue("@id", 0);

                foreach (int id in ids)
                {
                    command.Parameters["@id"].Value = id;
                    command.ExecuteNonQuery();
                }

                // Commit the transaction
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // Roll back when any error occures
                if (transaction != null) { transaction.Rollback(); transaction.Dispose(); }

                result = false;
            }
            finally
            {
                if (transaction != null) { transaction.Dispose(); }
                if (command != null) { command.Dispose(); }
            }

            return result;
        }

        /// <summary>
        /// Loads the project with id project.Id and its manager into a new Project; the passed
        /// object is read only for its Id. With no match, from an unknown id or a missing manager
        /// row, the returned Project holds only what its constructor sets. Status is not filtered,
        /// so deleted projects load too, and the manager's Id is not read.
        /// </summary>
        public MrBuggy.Models.Project GetForEdit(MrBuggy.Models.Project project)
        {
            MrBuggy.Models.Project _project = new MrBuggy.Models.Project();

            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"SELECT p.id, p.status, p.prefix, p.name, p.description, u.first_name, u.last_name , u.user_name, u.email
                FROM project AS p
                INNER JOIN project_user AS pu ON p.id=pu.project_id
                INNER JOIN user AS u ON pu.user_id=u.id
                WHERE pu.role=@role AND p.id=@id
                GROUP BY p.id
                LIMIT 0,1";
                command.Parameters.AddWithValue("@id", project.Id);
                command.Parameters.AddWithValue("@role", ProjectRole.ProjectManager.Id);

                MySqlDataReader dataReader = command.ExecuteReader();
                if (dataReader.Read())
                {
                    _project.Id = dataReader.GetInt32("id");
                    _project.Status = new ProjectStatus( dataReader.GetInt32("status") );
                    _project.Prefix = dataReader.GetString("prefix");
                    _project.Name = dataReader.GetString("name");
                    _project.Description = dataReader.GetString("description");
                    _project.ProjectManager = new MrBuggy.Models.User();
                    _project.ProjectManager.FirstName = dataReader.GetString("first_name");
                    _project.ProjectManager.LastName = dataReader.GetString("last_name");
                    _project.ProjectManager.UserName = dataReader.GetString("user_name");
                    _project.ProjectManager.Email = dataReader.GetString("email");
                    
                }
                dataReader.Close();
            }

            return _project;
        }

        /// <summary>
        /// Returns Id and Name of active projects in which the user has no project_user row in any
        /// role; other fields are left unset.
        /// </summary>
        public List<MrBuggy.Models.Project> GetAutocompleteListForRoleByUser(MrBuggy.Models.User user)
        {
            List<MrBuggy.Models.Project> _projects = new List<MrBuggy.Models.Project>();
            MrBuggy.Models.Project _aProject;

            using (MySqlCommand command = CreateCommand())
            {
                // The user filter sits in the LEFT JOIN condition, not in WHERE, so projects
                // without the user still yield a row with pu.role NULL and is_a_user 0, which
                // HAVING keeps. Example: a user only in project 1, with active projects 1 and 2,
                // gets project 2 alone.
                command.CommandText = @"SELECT p.id, p.name, IF(pu.role IS NULL, 0 , 1) AS is_a_user
                FROM project AS p
                LEFT JOIN project_user AS pu ON p.id=pu.project_id AND pu.user_id=@user_id
                WHERE p.status=@status
                GROUP BY p.id
                HAVING is_a_user=0";
                command.Parameters.AddWithValue("@status", ProjectStatus.Active.Id);
                command.Parameters.AddWithValue("@user_id", user.Id);

                MySqlDataReader dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    _aProject = new MrBuggy.Models.Project();
                    _aProject.Id = dataReader.GetInt32("id");
                    _aProject.Name = dataReader.GetString("name");
                    
                    _projects.Add(_aProject);
                }
                dataReader.Close();
            }

            return _projects;
        }
    }
}
