/*
 * Keeps the list of environments for a project: listing them with the number of incidents linked
 * to each, adding, renaming and deleting them. Every lookup, update and delete also matches
 * project_id, so an environment id only works together with the project it belongs to. Delete runs
 * all its deletions in one transaction; the other methods each run a single statement.
 */
using MrBuggy.Classes;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Text;

namespace MrBuggy.Tables
{
    public class ProjectEnvironment : DBTable
    {
        /// <summary>
        /// Returns every environment of the project, each with a count of the incidents that refer
        /// to it. All results share the same project object that was passed in.
        /// </summary>
        public List<Models.ProjectEnvironment> GetListByProject(Models.Project project)
        {
            List<Models.ProjectEnvironment> results = new List<Models.ProjectEnvironment>();
            Models.ProjectEnvironment projectEnvironment;
            
            using(MySqlCommand command = CreateCommand())
            {
                // The LEFT JOIN keeps environments that have no incidents. COUNT(i.id) skips the
                // NULL this join produces, so such an environment gets 0, not 1.
                command.CommandText =
                    @"SELECT pe.id, pe.name, COUNT(i.id) AS incident_count
                FROM project_environment AS pe
                LEFT JOIN incident AS i ON i.project_environment_id=pe.id
                WHERE pe.project_id=@project_id
                GROUP BY pe.id";

                command.Parameters.AddWithValue("@project_id", project.Id);

                MySqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    projectEnvironment = new Models.ProjectEnvironment();
                    projectEnvironment.Id = reader.GetInt32("id");
                    projectEnvironment.Name = reader.GetString("name");
                    projectEnvironment.IncidentCount = reader.GetInt32("incident_count");
                    projectEnvironment.Project = project;

                    results.Add(projectEnvironment);
                }

                reader.Close();
            }

            return results;
        }

        /// <summary>
        /// Adds an environment under its project and returns true only when exactly one row was
        /// inserted. The new id is not read back into the object.
        /// </summary>
        public bool Insert(Models.ProjectEnvironment projectEnvironment)
        {
            bool result = false;

            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = "INSERT INTO project_environment (project_id, name) VALUES(@project_id, @name)";

                command.Parameters.AddWithValue("@project_id", projectEnvironment.Project.Id);
                command.Parameters.AddWithValue("@name", projectEnvironment.Name);

                result = (command.ExecuteNonQuery() == 1) ? true : false;
            }

            return result;
        }

        /// <summary>
        /// Fills in the name of an environment in the passed object and returns that object. If no
        /// row has both this id and this project id, it returns null instead.
        /// </summary>
        public Models.ProjectEnvironment GetForEdit(Models.ProjectEnvironment projectEnvironment)
        {
            using (MySqlCommand command = CreateCommand())
            {
                // Matching project_id as well means an id from another project is treated as not
                // found.
                command.CommandText = "SELECT name FROM project_environment WHERE id=@id AND project_id=@project_id";

                command.Parameters.AddWithValue("@id", projectEnvironment.Id);
                command.Parameters.AddWithValue("@project_id", projectEnvironment.Project.Id);

                MySqlDataReader reader = command.ExecuteReader();

                if(reader.Read())
                {
                    projectEnvironment.Name = reader.GetString("name");
                }
                else
                {
                    projectEnvironment = null;
                }

                reader.Close();
            }

            return projectEnvironment;
        }

        /// <summary>
        /// Renames an environment within its project. It returns true only when the statement
        /// reports exactly one affected row.
        /// </summary>
        public bool Update(Models.ProjectEnvironment projectEnvironment)
        {
            bool result = false;

            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = "UPDATE project_environment SET name=@name WHERE id=@id AND project_id=@project_id";

                command.Parameters.AddWithValue("@name", projectEnvironment.Name);
                command.Parameters.AddWithValue("@project_id", projectEnvironment.Project.Id);
                command.Parameters.AddWithValue("@id", projectEnvironment.Id);

                result = (command.ExecuteNonQuery() == 1) ? true : false;
            }

            return result;
        }

        /// <summary>
        /// Deletes the listed environments of one project in a single transaction. An id that does
        /// not belong to the project deletes nothing and raises no error. An empty array commits
        /// without deleting anything and returns true.
        /// </summary>
        public bool Delete(Models.Project project, int[] ids)
        {
            bool result = true;
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            try
            {
                transaction = Connection.BeginTransaction();

                command = this.CreateCommand();
                command.Transaction = transaction;

                // One command is prepared once and reused; the @id value 0 is only there to create
                // the parameter, and the loop replaces it before each run.
                command.CommandText = "DELETE FROM project_environment WHERE id=@id AND project_id=@project_id";
                command.Parameters.AddWithValue("@id", 0);
                command.Parameters.AddWithValue("@project_id", project.Id);

                // Each id runs as its own DELETE. If any of them throws, the rollback below also
                // restores the rows already deleted in this call.
                foreach (int id in ids)
                {
                    command.Parameters["@id"].Value = id;
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch (Exception)
            {
                // Any failure in the loop or the commit ends here, undoes every deletion made in
                // this call, and makes the method return false.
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
    }
}
