/*
 * Reads and writes the versions of a project in the project_version table through parameterized
 * MySQL commands from the inherited CreateCommand. Each query is scoped by the owning project's
 * id, so a version id sent with the wrong project matches no row. Lists carry per-version incident
 * counts, and single-row writes succeed only on exactly one affected row. Bulk deletes share one
 * transaction on the inherited Connection. Every method reads Project.Id, so the passed Project
 * must be set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MrBuggy.Models;

namespace MrBuggy.Tables
{
    public class ProjectVersion : Classes.DBTable
    {
        /// <summary>
        /// Lists every version of the project with its incident count, and each entry shares the
        /// passed project object. The LEFT JOIN and COUNT(i.id) give 0 for a version that no
        /// incident points at.
        /// </summary>
        public List<Models.ProjectVersion> GetListByProject(Models.Project project)
        {
            List<Models.ProjectVersion> list = new List<Models.ProjectVersion>();
            Models.ProjectVersion version;

            using (var command = CreateCommand())
            {
                command.CommandText = @"SELECT pv.id, pv.name, COUNT(i.id) AS incident_count
                FROM project_version AS pv
                LEFT JOIN incident AS i ON i.project_version_id=pv.id
                WHERE pv.project_id=@project_id
                GROUP BY pv.id";
                command.Parameters.AddWithValue("@project_id", project.Id);

                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    version = new Models.ProjectVersion();
                    version.Id = reader.GetInt32("id");
                    version.Name = reader.GetString("name");
                    version.IncidentCount = reader.GetInt32("incident_count");
                    version.Project = project;
                    list.Add(version);
                }
                reader.Close();
            }

            return list;
        }

        public bool Insert(Models.ProjectVersion projectVersion)
        {
            bool inserted = false;

            using (var command = CreateCommand())
            {
                command.CommandText = "INSERT INTO project_version (project_id, name) VALUES(@project_id, @name)";
                command.Parameters.AddWithValue("@project_id", projectVersion.Project.Id);
                command.Parameters.AddWithValue("@name", projectVersion.Name);
                // True only if exactly one row was added.
                inserted = command.ExecuteNonQuery() == 1;
            }

            return inserted;
        }

        /// <summary>
        /// Sets Name in place when the id belongs to this project. Otherwise the passed object
        /// comes back untouched rather than null, so the return value is the same object on a hit
        /// and on a miss.
        /// </summary>
        public Models.ProjectVersion GetForEdit(Models.ProjectVersion projectVersion)
        {
            using (var command = CreateCommand())
            {
                command.CommandText = "SELECT name FROM project_version WHERE id=@id AND project_id=@project_id";
                command.Parameters.AddWithValue("@id", projectVersion.Id);
                command.Parameters.AddWithValue("@project_id", projectVersion.Project.Id);

                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    projectVersion.Name = reader.GetString("name");
                }

                reader.Close();
            }

            return projectVersion;
        }

        public bool Update(Models.ProjectVersion projectVersion)
        {
            bool updated = false;

            using (var command = CreateCommand())
            {
                // Renames only a version of the given project. A mismatched project id updates no
                // row and returns false.
                command.CommandText = "UPDATE project_version SET name=@name WHERE id=@id AND project_id=@project_id";
                command.Parameters.AddWithValue("@name", projectVersion.Name);
                command.Parameters.AddWithValue("@project_id", projectVersion.Project.Id);
                command.Parameters.AddWithValue("@id", projectVersion.Id);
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
                // The command is prepared once with 0 for @id and reused in the loop, so all
                // deletes share the one transaction.
                command.CommandText = "DELETE FROM project_version WHERE id=@id AND project_id=@project_id";
                command.Parameters.AddWithValue("@id", 0);
                command.Parameters.AddWithValue("@project_id", project.Id);

                // Ids outside the project are skipped silently, deleting nothing. An empty array
                // commits with no change and returns true.
                foreach (var id in ids)
                {
                    command.Parameters["@id"].Value = id;
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch (Exception ex)
            {
                // On any exception, such as a null ids array, every delete of this call is rolled
                // back and false is returned.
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
