/*
 * Reads and writes the components of a project in the project_component table through
 * parameterized MySQL commands built by the inherited CreateCommand. Every query is scoped by the
 * owning project's id, so a component id paired with the wrong project matches nothing. The reads
 * fill models from reader columns by name, and the single-row writes count as success only when
 * exactly one row is affected. Delete runs all its statements in one transaction on the inherited
 * Connection. Callers must pass models whose Project is set, since each method reads Project.Id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MrBuggy.Models;

namespace MrBuggy.Tables
{
    public class ProjectComponent : Classes.DBTable
    {
        /// <summary>
        /// Returns one entry per component of the project, in the order the rows arrive, each
        /// pointing at the passed project object. The LEFT JOIN keeps components that have no
        /// incidents, and COUNT(i.id) skips the null incident ids. So such a component gets 0,
        /// while one joined to three incidents gets 3.
        /// </summary>
        public List<Models.ProjectComponent> GetListByProject(Models.Project project)
        {
            List<Models.ProjectComponent> list = new List<Models.ProjectComponent>();
            Models.ProjectComponent comp;

            using (var command = CreateCommand())
            {
                command.CommandText = @"SELECT pc.id, pc.name, COUNT(i.id) AS incident_count
                FROM project_component AS pc
                LEFT JOIN incident AS i ON i.project_component_id=pc.id
                WHERE pc.project_id=@project_id
                GROUP BY pc.id";
                command.Parameters.AddWithValue("@project_id", project.Id);

                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    comp = new Models.ProjectComponent();
                    comp.Id = reader.GetInt32("id");
                    comp.Name = reader.GetString("name");
                    comp.IncidentCount = reader.GetInt32("incident_count");
                    comp.Project = project;
                    list.Add(comp);
                }
                reader.Close();
            }
            
            return list;
        }

        public bool Insert(Models.ProjectComponent projectComponent)
        {
            bool inserted = false;

            using (var command = CreateCommand())
            {
                command.CommandText = "INSERT INTO project_component (project_id, name) VALUES(@project_id, @name)";
                command.Parameters.AddWithValue("@project_id", projectComponent.Project.Id);
                command.Parameters.AddWithValue("@name", projectComponent.Name);
                // True only when exactly one row was added; any other count gives false.
                inserted = command.ExecuteNonQuery() == 1;
            }

            return inserted;
        }

        /// <summary>
        /// Fills Name in place when a row with this id exists in this project, and returns the same
        /// object. If no row matches, the object comes back unchanged, not null.
        /// </summary>
        public Models.ProjectComponent GetForEdit(Models.ProjectComponent projectComponent)
        {
            using (var command = CreateCommand())
            {
                command.CommandText = "SELECT name FROM project_component WHERE id=@id AND project_id=@project_id";
                command.Parameters.AddWithValue("@id", projectComponent.Id);
                command.Parameters.AddWithValue("@project_id", projectComponent.Project.Id);

                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    projectComponent.Name = reader.GetString("name");
                }

                reader.Close();
            }

            return projectComponent;
        }

        public bool Update(Models.ProjectComponent projectComponent)
        {
            bool updated = false;

            using (var command = CreateCommand())
            {
                // Only the name changes. The project id in the WHERE clause keeps a component of
                // another project from being renamed, and such a call returns false.
                command.CommandText = "UPDATE project_component SET name=@name WHERE id=@id AND project_id=@project_id";
                command.Parameters.AddWithValue("@name", projectComponent.Name);
                command.Parameters.AddWithValue("@project_id", projectComponent.Project.Id);
                command.Parameters.AddWithValue("@id", projectComponent.Id);
                updated = command.ExecuteNonQuery() == 1;
            }

            return updated;
        }

        public bool Delete(Models.Project project, int[] ids)
        {
            bool result = true;
            MySql.Data.MySqlClient.MySqlTransaction transaction = null;
            MySql.Data.MySqlClient.MySqlCommand command = null;

            try
            {
                transaction = Connection.BeginTransaction();
                command = CreateCommand();
                command.Transaction = transaction;
                // One command is prepared and reused: @id starts at 0 as a placeholder and is
                // overwritten for each id before the command runs.
                command.CommandText = "DELETE FROM project_component WHERE id=@id AND project_id=@project_id";
                command.Parameters.AddWithValue("@id", 0);
                command.Parameters.AddWithValue("@project_id", project.Id);
                
                // An id that does not belong to the project deletes nothing and is not reported.
                // An empty array commits no change and returns true.
                foreach (var id in ids)
                {
                    command.Parameters["@id"].Value = id;
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch (Exception ex)
            {
                // Any exception, including a null ids array failing in the loop, rolls back every
                // delete made so far and makes the method return false.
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
