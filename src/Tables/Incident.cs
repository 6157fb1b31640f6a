/*
 * Reads and writes incident rows in MySQL: a filtered, paged incident list with its count,
 * single-incident loads for editing and for display, per-assignee counts, and the edits that must
 * also write history rows. PrepareSqlForList is shared by GetListCount and GetList. Each of those
 * first puts its own SELECT clause into the command, then lets PrepareSqlForList append the joins,
 * the WHERE clause and the parameters. Insert, Update, AssignAndChangeStatus and ChangeAssignee
 * each open a transaction on the inherited Connection and pass it to IncidentHistory, so the
 * incident change and its history rows commit or roll back together. Reads and counts run without
 * a transaction.
 */
using MrBuggy.Classes;
using MrBuggy.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Text;

namespace MrBuggy.Tables
{
    /// <summary>
    /// Data access for the incident table; Connection, CreateCommand and GetLastInsertedId are not
    /// declared here and come from the DBTable base class.
    /// </summary>
    public class Incident : DBTable
    {
        /// <summary>
        /// Appends the FROM, JOIN and WHERE parts of the list query to a command whose SELECT
        /// clause is already set, binds the filter parameters, and returns the same command. The
        /// user argument must not be null, because its Id is always bound. The project and status
        /// arguments may be null, which removes that filter.
        /// </summary>
        public MySqlCommand PrepareSqlForList(MySqlCommand command, Models.User user, Models.Project project, int assigneeType, IncidentStatus status)
        {
            // Appends to whatever CommandText already holds, so the caller's SELECT list has to be
            // in place first. Because these are inner joins, an incident whose creator, assignee
            // or project row is missing never appears in the list or in the count.
            command.CommandText +=
                @" FROM incident AS i
                INNER JOIN user AS c ON i.creator_id=c.id
                INNER JOIN user AS a ON i.assignee_id=a.id
                INNER JOIN project AS p ON i.project_id=p.id";

            // The assignee condition is always written first, so the optional filters below can
            // each start with AND and still form a valid WHERE clause.
            string whereStr = "";

            switch (assigneeType)
            {
                // assigneeType 0, and any value other than 1 or 2, keeps incidents from every
                // project the user belongs to through project_user. This is the only branch that
                // adds a further join.
                case 0:
                default:
                    command.CommandText += " INNER JOIN project_user AS pu ON i.project_id=pu.project_id";
                    whereStr += " pu.user_id=@user_id";
                    break;
                // assigneeType 1 keeps only incidents assigned to the user, with no project
                // membership check.
                case 1:
                    whereStr += " i.assignee_id=@user_id";
                    break;
                // assigneeType 2 keeps incidents assigned to anyone except the user, again across
                // all projects and without a membership check.
                case 2:
                    whereStr += " i.assignee_id!=@user_id";
                    break;
            }

            // The project filter compares ids only, so only project.Id is read from the object.
            if (project != null)
            {
                whereStr += " AND i.project_id=@project_id";
                command.Parameters.AddWithValue("@project_id", project.Id);
            }

            // Matches the stored integer status against status.Id; a null status lists incidents
            // in every status.
            if (status != null)
            {
                whereStr += " AND i.status=@status";
                command.Parameters.AddWithValue("@status", status.Id);
            }

            // Example with assigneeType 1, a project and no status: the result is " WHERE
            // i.assignee_id=@user_id AND i.project_id=@project_id".
            command.CommandText += " WHERE" + whereStr;

            // Bound after the optional parameters, but every switch branch refers to @user_id, so
            // it must be bound whichever branch ran.
            command.Parameters.AddWithValue("@user_id", user.Id);

            return command;
        }

        /// <summary>
        /// Returns how many rows the list filters match. It takes the same user, project,
        /// assigneeType and status arguments as GetList, so a pager can use it to work out the page
        /// count.
        /// </summary>
        public int GetListCount(Models.User user, Models.Project project, int assigneeType, IncidentStatus status)
        {
            int count = 0;

            using (MySqlCommand command = CreateCommand())
            {
                // Only the SELECT part is set here; PrepareSqlForList adds the FROM, the joins and
                // the WHERE clause.
                command.CommandText = "SELECT COUNT(*)";

                this.PrepareSqlForList(command, user, project, assigneeType, status);
                // ExecuteScalar returns the single COUNT value as an object, and Convert.ToInt32
                // turns it into an int.
                count = Convert.ToInt32(command.ExecuteScalar());
            }
            
            return count;
        }

        /// <summary>
        /// Returns one page of incidents matching the list filters. Each incident is filled with
        /// its project, creator and assignee names. Environment, component and version are not
        /// loaded here.
        /// </summary>
        public List<Models.Incident> GetList(Models.User user, Models.Project project, int assigneeType, IncidentStatus status, int currentPage, int rowCount)
        {
            List<Models.Incident> results = new List<Models.Incident>();
            // currentPage is zero-based and is turned into a row offset. For example, page 2 with
            // rowCount 20 gives offset 40, so the query gets LIMIT 40,20 and returns rows 41 to
            // 60.
            currentPage = currentPage * rowCount;
            Models.Incident incident;

            using (MySqlCommand command = CreateCommand())
            {
                // The aliases c, a and p come from the joins that PrepareSqlForList appends next;
                // the column aliases here are the names the reader uses below.
                command.CommandText =
                    @"SELECT i.id, i.status, i.priority, i.name, i.description, i.project_id, p.name AS project_name, p.prefix AS project_prefix,
                    i.creator_id, c.first_name AS creator_first_name, c.last_name AS creator_last_name,
                    i.assignee_id, a.first_name AS assignee_first_name, a.last_name AS assignee_last_name";

                this.PrepareSqlForList(command, user, project, assigneeType, status);

                // GROUP BY and LIMIT must come after the WHERE clause, so they are appended only
                // after PrepareSqlForList has run. Both offset and rowCount are ints, so only
                // digits enter the SQL text.
                command.CommandText +=
                    @" GROUP BY i.id
                LIMIT " + currentPage + "," + rowCount;

                using (MySqlDataReader reader = command.ExecuteReader())
                {

                    // Each row builds new Project and User objects. Two incidents from the same
                    // project therefore hold separate Project instances.
                    while (reader.Read())
                    {
                        incident = new Models.Incident();
                        incident.Id = reader.GetInt32("id");
                        // Status and priority are stored as integers and wrapped in their model
                        // types through the constructors.
                        incident.Status = new IncidentStatus(reader.GetInt32("status"));
                        incident.Priority = new IncidentPriority(reader.GetInt32("priority"));
                        incident.Name = reader.GetString("name");
                        incident.Description = reader.GetString("description");

                        incident.Project = new Models.Project();
                        incident.Project.Id = reader.GetInt32("project_id");
                        incident.Project.Prefix = reader.GetString("project_prefix");
                        incident.Project.Name = reader.GetString("project_name");

                        incident.Creator = new Models.User();
                        incident.Creator.Id = reader.GetInt32("creator_id");
                        incident.Creator.FirstName = reader.GetString("creator_first_name");
                        incident.Creator.LastName = reader.GetString("creator_last_name");

                        incident.Assignee = new Models.User();
                        incident.Assignee.Id = reader.GetInt32("assignee_id");
                        incident.Assignee.FirstName = reader.GetString("assignee_first_name");
                        incident.Assignee.LastName = reader.GetString("assignee_last_name");

                        results.Add(incident);
                    }

                    reader.Close();
                }
            }

            return results;
        }

        /// <summary>
        /// Inserts a new incident and its first status history row in one transaction. On success
        /// it writes the new id back into incident.Id; otherwise it returns false. The caller
        /// supplies statusHistory, and this method overwrites its Incident property.
        /// </summary>
        public bool Insert(Models.Incident incident, IncidentStatusHistory statusHistory)
        {
            bool result = true;
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            try
            {
                // Everything from here on runs in the try, so a failure to begin the transaction
                // also ends in a false return.
                transaction = Connection.BeginTransaction();

                command = this.CreateCommand();
                command.Transaction = transaction;

                // The column list and valuesStr are built in parallel, and their entries must stay
                // in the same order for the INSERT to line up.
                command.CommandText = "INSERT INTO incident (status, project_id, creator_id, assigner_id, assignee_id, name, priority, description";
                string valuesStr = "@status, @project_id, @creator_id, @assigner_id, @assignee_id, @name, @priority, @description";

                // The three optional references add a column only when they are set. A column that
                // is left out takes whatever value the table gives it when no value is supplied.
                if (incident.ProjectEnvironment != null)
                {
                    command.CommandText += ", project_environment_id";
                    command.Parameters.AddWithValue("@project_environment_id", incident.ProjectEnvironment.Id);

                    valuesStr += ", @project_environment_id";
                }

                if (incident.ProjectComponent != null)
                {
                    command.CommandText += ", project_component_id";
                    command.Parameters.AddWithValue("@project_component_id", incident.ProjectComponent.Id);

                    valuesStr += ", @project_component_id";
                }

                if (incident.ProjectVersion != null)
                {
                    command.CommandText += ", project_version_id";
                    command.Parameters.AddWithValue("@project_version_id", incident.ProjectVersion.Id);

                    valuesStr += ", @project_version_id";
                }

                // Example with only an environment set: the columns end with "description,
                // project_environment_id" and the values end with "@description,
                // @project_environment_id".
                command.CommandText += ") VALUES (" + valuesStr + ")";

                // Status, Project, Creator, Assigner, Assignee and Priority must all be non-null,
                // since each one is dereferenced for its Id.
                command.Parameters.AddWithValue("@status", incident.Status.Id);
                command.Parameters.AddWithValue("@project_id", incident.Project.Id);
                command.Parameters.AddWithValue("@creator_id", incident.Creator.Id);
                command.Parameters.AddWithValue("@assigner_id", incident.Assigner.Id);
                command.Parameters.AddWithValue("@assignee_id", incident.Assignee.Id);
                command.Parameters.AddWithValue("@name", incident.Name);
                command.Parameters.AddWithValue("@priority", incident.Priority.Id);
                command.Parameters.AddWithValue("@description", incident.Description);

                command.ExecuteNonQuery();
                // The id is read right after the INSERT and before any other statement, so that it
                // refers to this incident row.
                incident.Id = this.GetLastInsertedId();

                IncidentHistory incidentHistory = new IncidentHistory();
                // Links the history row to the incident object that now carries its new id, and
                // only then inserts the history.
                statusHistory.Incident = incident;
                // Passing the transaction puts the history insert in the same unit of work as the
                // incident row.
                incidentHistory.InsertChangeStatus(statusHistory, transaction);

                // The commit happens only after both inserts succeed, so a failure in the history
                // insert leaves no incident row behind.
                transaction.Commit();
            }
            catch (Exception)
            { 
                // Any exception from any step ends here. Rolling back undoes the incident row and
                // any history row written so far, and the exception itself goes no further than a
                // false return.
                if(transaction != null)
                {
                    transaction.Rollback();
                    transaction.Dispose();
                }
                
                result = false;
            }
            finally
            {
                // Runs whether or not the commit succeeded.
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
        /// Saves the editable fields of an incident and writes one history row per changed field,
        /// all in one transaction. Status and assignee are not touched here; AssignAndChangeStatus
        /// and ChangeAssignee handle those. oldIncident must hold the values as they were before
        /// the edit, including a non-null Priority.
        /// </summary>
        public bool Update(Models.Incident incident, Models.Incident oldIncident)
        {
            bool result = true;
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            try
            {
                transaction = Connection.BeginTransaction();

                command = this.CreateCommand();
                command.Transaction = transaction;

                // Name, priority and description are always written, even when they have not
                // changed.
                command.CommandText = "UPDATE incident SET name=@name, priority=@priority";

                // An optional reference is written only when it is set. A reference that is null
                // in the edit leaves its column as it was.
                if (incident.ProjectEnvironment != null)
                {
                    command.CommandText += ", project_environment_id=@project_environment_id";
                    command.Parameters.AddWithValue("@project_environment_id", incident.ProjectEnvironment.Id);
                }

                if (incident.ProjectComponent != null)
                {
                    command.CommandText += ", project_component_id=@project_component_id";
                    command.Parameters.AddWithValue("@project_component_id", incident.ProjectComponent.Id);
                }

                if (incident.ProjectVersion != null)
                {
                    command.CommandText += ", project_version_id=@project_version_id";
                    command.Parameters.AddWithValue("@project_version_id", incident.ProjectVersion.Id);
                }

                // The description and the WHERE clause come after the optional columns, so the SET
                // list stays comma-separated in every combination.
                command.CommandText += ", description=@description WHERE id=@id";

                command.Parameters.AddWithValue("@name", incident.Name);
                command.Parameters.AddWithValue("@priority", incident.Priority.Id);
                command.Parameters.AddWithValue("@description", incident.Description);
                command.Parameters.AddWithValue("@id", incident.Id);

                // The row update runs before any history insert. A failing history insert later on
                // rolls this update back too.
                command.ExecuteNonQuery();

                // One IncidentHistory object is reused for every change. Each block sets Type and
                // both Field values before inserting; the first-set branches clear Field1.
                Models.IncidentHistory incidentChange = new Models.IncidentHistory();
                incidentChange.Incident = incident;
                // Each history row written by this method records the incident's assignee as its
                // user.
                incidentChange.User = incident.Assignee;

                IncidentHistory incidentHistory = new IncidentHistory();

                // A string comparison by value, so only real text changes produce a ChangeName
                // row.
                if (incident.Name != oldIncident.Name)
                {
                    incidentChange.Type = IncidentHistoryType.ChangeName;
                    incidentChange.Field1 = oldIncident.Name;
                    incidentChange.Field2 = incident.Name;

                    incidentHistory.InsertChange(incidentChange, transaction);
                }

                // Priorities are compared by Id. The history keeps both ids as strings; for
                // example, a change from 2 to 3 stores Field1 "2" and Field2 "3".
                if (incident.Priority.Id != oldIncident.Priority.Id)
                {
                    incidentChange.Type = IncidentHistoryType.ChangePriority;
                    incidentChange.Field1 = oldIncident.Priority.Id.ToString();
                    incidentChange.Field2 = incident.Priority.Id.ToString();

                    incidentHistory.InsertChange(incidentChange, transaction); 
                }

                // Descriptions are compared as whole strings, and both full texts are stored in
                // the history row.
                if (incident.Description != oldIncident.Description)
                {
                    incidentChange.Type = IncidentHistoryType.ChangeDescription;
                    incidentChange.Field1 = oldIncident.Description;
                    incidentChange.Field2 = incident.Description;

                    incidentHistory.InsertChange(incidentChange, transaction);
                }

                // A reference set for the first time records only the new id in Field2, with no
                // Field1. A reference removed in the edit records nothing, which matches the
                // UPDATE above leaving that column unchanged.
                if (oldIncident.ProjectEnvironment == null && incident.ProjectEnvironment != null)
                {
                    incidentChange.Type = IncidentHistoryType.ChangeEnvironment;
                    incidentChange.Field1 = null;
                    incidentChange.Field2 = incident.ProjectEnvironment.Id.ToString();

                    incidentHistory.InsertChange(incidentChange, transaction);
                }
                else if (oldIncident.ProjectEnvironment != null && incident.ProjectEnvironment != null &&
                    incident.ProjectEnvironment.Id != oldIncident.ProjectEnvironment.Id)
                {
                    // The reference existed before and after the edit and only its id changed, so
                    // the old and new ids are both recorded.
                    incidentChange.Type = IncidentHistoryType.ChangeEnvironment;
                    incidentChange.Field1 = oldIncident.ProjectEnvironment.Id.ToString();
                    incidentChange.Field2 = incident.ProjectEnvironment.Id.ToString();

                    incidentHistory.InsertChange(incidentChange, transaction);
                }

                // The component checks follow the same two cases as the environment checks: newly
                // set, or changed to a different id.
                if (oldIncident.ProjectComponent == null && incident.ProjectComponent != null)
                {
                    incidentChange.Type = IncidentHistoryType.ChangeComponent;
                    incidentChange.Field1 = null;
                    incidentChange.Field2 = incident.ProjectComponent.Id.ToString();

                    incidentHistory.InsertChange(incidentChange, transaction);
                }
                else if (oldIncident.ProjectComponent != null && incident.ProjectComponent != null &&
                    incident.ProjectComponent.Id != oldIncident.ProjectComponent.Id)
                {
                    incidentChange.Type = IncidentHistoryType.ChangeComponent;
                    incidentChange.Field1 = oldIncident.ProjectComponent.Id.ToString();
                    incidentChange.Field2 = incident.ProjectComponent.Id.ToString();

                    incidentHistory.InsertChange(incidentChange, transaction);
                }

                // The version checks follow the same two cases as the environment and component
                // checks above.
                if (oldIncident.ProjectVersion == null && incident.ProjectVersion != null)
                {
                    incidentChange.Type = IncidentHistoryType.ChangeVersion;
                    incidentChange.Field1 = null;
                    incidentChange.Field2 = incident.ProjectVersion.Id.ToString();

                    incidentHistory.InsertChange(incidentChange, transaction);
                }
                else if (oldIncident.ProjectVersion != null && incident.ProjectVersion != null &&
                    incident.ProjectVersion.Id != oldIncident.ProjectVersion.Id)
                {
                    incidentChange.Type = IncidentHistoryType.ChangeVersion;
                    incidentChange.Field1 = oldIncident.ProjectVersion.Id.ToString();
                    incidentChange.Field2 = incident.ProjectVersion.Id.ToString();

                    incidentHistory.InsertChange(incidentChange, transaction);
                }

                // Committing only here keeps the row update and all its history rows together.
                transaction.Commit();
            }
            catch (Exception)
            {
                // Any exception in the update or in a history insert rolls everything back and
                // gives false.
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
        /// Sets a new status together with a new assigner and assignee, and records the transition
        /// in the status history, in one transaction. incident.Status must still hold the status
        /// before the change. The method does not write newStatus back into incident.Status, so
        /// after it returns the object still shows the old status.
        /// </summary>
        public bool AssignAndChangeStatus(Models.Incident incident, IncidentStatus newStatus)
        {
            bool result = true;
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            try
            {
                transaction = Connection.BeginTransaction();

                command = this.CreateCommand();
                command.Transaction = transaction;

                // All three columns are written together from the incident and newStatus, even if
                // some of them are unchanged.
                command.CommandText = 
                    @"UPDATE incident SET
                    status=@status,
                    assigner_id=@assigner_id,
                    assignee_id=@assignee_id
                WHERE id=@id";

                command.Parameters.AddWithValue("@status", newStatus.Id);
                command.Parameters.AddWithValue("@assigner_id", incident.Assigner.Id);
                command.Parameters.AddWithValue("@assignee_id", incident.Assignee.Id);
                command.Parameters.AddWithValue("@id", incident.Id);

                command.ExecuteNonQuery();

                //Insert into status history table.
                Models.IncidentStatusHistory statusHistory = new Models.IncidentStatusHistory();
                // The history row takes its assigner and assignee from the incident, which matches
                // the values just written to the table.
                statusHistory.Incident = incident;
                statusHistory.Assigner = incident.Assigner;
                statusHistory.Assignee = incident.Assignee;
                // StatusBefore is read from the incident object, not from the database, so it is
                // only correct if the caller has not changed incident.Status yet.
                statusHistory.StatusBefore = incident.Status;
                statusHistory.StatusAfter = newStatus;

                IncidentHistory incidentHistory = new IncidentHistory();
                // Shares the transaction, so a failed history insert also undoes the status and
                // assignee update.
                incidentHistory.InsertChangeStatus(statusHistory, transaction);

                transaction.Commit();
            }
            catch (Exception)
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
        /// Loads one incident, with its optional environment, component and version, into a new
        /// object that is used to fill an edit form. Only incident.Id is read from the argument. If
        /// no row matches, the returned object has none of its fields read from the database.
        /// </summary>
        public Models.Incident GetForEdit(Models.Incident incident)
        {
            Models.Incident result = new Models.Incident();

            using (MySqlCommand command = this.CreateCommand())
            {
                // The LEFT JOINs keep incidents that have no environment, component or version;
                // their columns then come back as NULL. The WHERE on the primary key together with
                // LIMIT 0,1 returns at most one row. Unlike GetForShow, the project prefix is not
                // selected.
                command.CommandText =
                    @"SELECT i.id, i.priority, i.status, i.name, i.description, i.project_id, p.name AS project_name,
                    i.creator_id, c.first_name AS creator_first_name, c.last_name AS creator_last_name,
                    i.assignee_id, a.first_name AS assignee_first_name, a.last_name AS assignee_last_name,
                    i.project_environment_id, pe.name AS environment_name,
                    i.project_component_id, pc.name AS component_name,
                    i.project_version_id, pv.name AS version_name
                FROM incident AS i
                INNER JOIN user AS c ON i.creator_id=c.id
                INNER JOIN user AS a ON i.assignee_id=a.id
                INNER JOIN project AS p ON i.project_id=p.id
                LEFT JOIN project_environment AS pe ON i.project_environment_id=pe.id
                LEFT JOIN project_component AS pc ON i.project_component_id=pc.id
                LEFT JOIN project_version AS pv ON i.project_version_id=pv.id
                WHERE i.id=@id
                GROUP BY i.id
                LIMIT 0,1";

                command.Parameters.AddWithValue("@id", incident.Id);

                using (MySqlDataReader reader = command.ExecuteReader())
                {

                    // If nothing matches, this is skipped and the result stays as it was when it
                    // was created.
                    if (reader.Read())
                    {
                        result.Id = reader.GetInt32("id");
                        result.Status = new Models.IncidentStatus(reader.GetInt32("status"));
                        result.Priority = new Models.IncidentPriority(reader.GetInt32("priority"));
                        result.Name = reader.GetString("name");
                        result.Description = reader.GetString("description");

                        result.Project = new Models.Project();
                        result.Project.Id = reader.GetInt32("project_id");
                        result.Project.Name = reader.GetString("project_name");

                        result.Creator = new Models.User();
                        result.Creator.Id = reader.GetInt32("creator_id");
                        result.Creator.FirstName = reader.GetString("creator_first_name");
                        result.Creator.LastName = reader.GetString("creator_last_name");

                        result.Assignee = new Models.User();
                        result.Assignee.Id = reader.GetInt32("assignee_id");
                        result.Assignee.FirstName = reader.GetString("assignee_first_name");
                        result.Assignee.LastName = reader.GetString("assignee_last_name");

                        // Ordinal 13 is project_environment_id in this SELECT list. It is NULL
                        // when the incident has no environment, and the object is then left null
                        // instead of being created.
                        if (!reader.IsDBNull(13))
                        {
                            result.ProjectEnvironment = new Models.ProjectEnvironment();

                            result.ProjectEnvironment.Id = reader.GetInt32("project_environment_id");
                            result.ProjectEnvironment.Name = reader.GetString("environment_name");
                        }

                        // Ordinal 15 is project_component_id; a NULL leaves ProjectComponent null.
                        if (!reader.IsDBNull(15))
                        {
                            result.ProjectComponent = new Models.ProjectComponent();

                            result.ProjectComponent.Id = reader.GetInt32("project_component_id");
                            result.ProjectComponent.Name = reader.GetString("component_name");
                        }
                    
                        // Ordinal 17 is project_version_id; a NULL leaves ProjectVersion null.
                        if (!reader.IsDBNull(17))
                        {
                            result.ProjectVersion = new Models.ProjectVersion();

                            result.ProjectVersion.Id = reader.GetInt32("project_version_id");
                            result.ProjectVersion.Name = reader.GetString("version_name");
                        }
                    }

                    reader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the incident passed in with data for display, including the project prefix, and
        /// returns the same reference. incident.Id is used as the key and is not overwritten. If no
        /// row matches, the object is returned unchanged.
        /// </summary>
        public Models.Incident GetForShow(Models.Incident incident)
        {
            using (MySqlCommand command = this.CreateCommand())
            {
                command.CommandText =
                    @"SELECT i.id, i.priority, i.status, i.name, i.description, i.project_id, p.name AS project_name, p.prefix AS project_prefix,
                    i.creator_id, c.first_name AS creator_first_name, c.last_name AS creator_last_name,
                    i.assignee_id, a.first_name AS assignee_first_name, a.last_name AS assignee_last_name,
                    i.project_environment_id, pe.name AS environment_name,
                    i.project_component_id, pc.name AS component_name,
                    i.project_version_id, pv.name AS version_name
                FROM incident AS i
                INNER JOIN user AS c ON i.creator_id=c.id
                INNER JOIN user AS a ON i.assignee_id=a.id
                INNER JOIN project AS p ON i.project_id=p.id
                LEFT JOIN project_environment AS pe ON i.project_environment_id=pe.id
                LEFT JOIN project_component AS pc ON i.project_component_id=pc.id
                LEFT JOIN project_version AS pv ON i.project_version_id=pv.id
                WHERE i.id=@id
                GROUP BY i.id
                LIMIT 0,1";

                command.Parameters.AddWithValue("@id", incident.Id);

                using (MySqlDataReader reader = command.ExecuteReader())
                {

                    // Only fields that this query reads are assigned. An optional reference whose
                    // column is NULL keeps whatever value the passed object already had.
                    if (reader.Read())
                    {
                        incident.Status = new Models.IncidentStatus(reader.GetInt32("status"));
                        incident.Priority = new Models.IncidentPriority(reader.GetInt32("priority"));
                        incident.Name = reader.GetString("name");
                        incident.Description = reader.GetString("description");

                        incident.Project = new Models.Project();
                        incident.Project.Id = reader.GetInt32("project_id");
                        incident.Project.Prefix = reader.GetString("project_prefix");
                        incident.Project.Name = reader.GetString("project_name");

                        incident.Creator = new Models.User();
                        incident.Creator.Id = reader.GetInt32("creator_id");
                        incident.Creator.FirstName = reader.GetString("creator_first_name");
                        incident.Creator.LastName = reader.GetString("creator_last_name");

                        incident.Assignee = new Models.User();
                        incident.Assignee.Id = reader.GetInt32("assignee_id");
                        incident.Assignee.FirstName = reader.GetString("assignee_first_name");
                        incident.Assignee.LastName = reader.GetString("assignee_last_name");

                        // This query also selects project_prefix, so every ordinal is one higher than
                        // in GetForEdit: the ids are 14, 16 and 18 here against 13, 15 and 17 there.
                        if (!reader.IsDBNull(14))
                        {
                            incident.ProjectEnvironment = new Models.ProjectEnvironment();

                            incident.ProjectEnvironment.Id = reader.GetInt32("project_environment_id");
                            incident.ProjectEnvironment.Name = reader.GetString("environment_name");
                        }

                        if (!reader.IsDBNull(16))
                        {
                            incident.ProjectComponent = new Models.ProjectComponent();

                            incident.ProjectComponent.Id = reader.GetInt32("project_component_id");
                            incident.ProjectComponent.Name = reader.GetString("component_name");
                        }

                        if (!reader.IsDBNull(18))
                        {
                            incident.ProjectVersion = new Models.ProjectVersion();

                            incident.ProjectVersion.Id = reader.GetInt32("project_version_id");
                            incident.ProjectVersion.Name = reader.GetString("version_name");
                        }
                    }

                    reader.Close();
                }
            }

            return incident;
        }

        /// <summary>
        /// Counts incidents assigned to the user within one project. There are no joins and no
        /// status filter, so incidents in every status count.
        /// </summary>
        public int GetCountByUserProject(Models.User user, Models.Project project)
        {
            int count = 0;

            using (MySqlCommand command = this.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM incident WHERE assignee_id=@assignee_id AND project_id=@project_id";
                command.Parameters.AddWithValue("@assignee_id", user.Id);
                command.Parameters.AddWithValue("@project_id", project.Id);

                count = Convert.ToInt32(command.ExecuteScalar());
            }

            return count;
        }

        /// <summary>
        /// Counts incidents assigned to the user across all projects, in every status.
        /// </summary>
        public int GetCountByUser(Models.User user)
        {
            int count = 0;

            using (MySqlCommand command = this.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM incident WHERE assignee_id=@assignee_id";
                command.Parameters.AddWithValue("@assignee_id", user.Id);

                count = Convert.ToInt32(command.ExecuteScalar());
            }

            return count;
        }

        /// <summary>
        /// Points the incident at a new assignee and logs the reassignment as a status history row
        /// with the same status before and after. The assigner is taken from the parameter, not
        /// from incident.Assigner. incident.Assignee must already hold the new assignee.
        /// </summary>
        public bool ChangeAssignee(Models.Incident incident, Models.User assigner)
        {
            bool result = true;
            MySqlTransaction transaction = null;
            MySqlCommand command = null;

            try
            {
                transaction = Connection.BeginTransaction();

                command = this.CreateCommand();
                command.Transaction = transaction;

                // Only assignee_id changes here. The assigner_id column keeps its old value, even
                // though the history row records the assigner argument.
                command.CommandText = "UPDATE incident SET assignee_id=@assignee_id WHERE id=@id";

                command.Parameters.AddWithValue("@assignee_id", incident.Assignee.Id);
                command.Parameters.AddWithValue("@id", incident.Id);

                command.ExecuteNonQuery();

                //Insert into status history table.
                Models.IncidentStatusHistory statusHistory = new Models.IncidentStatusHistory();
                statusHistory.Incident = incident;
                // Because StatusBefore and StatusAfter both equal the current status, this history
                // row marks a pure reassignment.
                statusHistory.Assigner = assigner;
                statusHistory.Assignee = incident.Assignee;
                statusHistory.StatusBefore = incident.Status;
                statusHistory.StatusAfter = incident.Status;

                IncidentHistory incidentHistory = new IncidentHistory();
                // Runs in the same transaction, so the reassignment and its history row are
                // committed together or not at all.
                incidentHistory.InsertChangeStatus(statusHistory, transaction);

                transaction.Commit();
            }
            catch (Exception)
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
    }
}
