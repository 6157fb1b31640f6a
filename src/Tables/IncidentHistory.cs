/*
 * Records and reads two change logs for an incident: status and assignment changes in
 * incident_status_history, and other field changes in incident_history. Both insert methods take a
 * caller-owned transaction, so each log row commits or rolls back together with whatever else the
 * caller runs on it. The read methods turn rows back into models. Status entries come back newest
 * first with both users' names. Field entries come back with project-table ids already replaced by
 * names for the environment, component and version types. Times are written from the application
 * clock at whole-second precision.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using MrBuggy.Classes;

namespace MrBuggy.Tables
{
    public class IncidentHistory : DBTable
    {

        /// <summary>
        /// Incident, Assigner, Assignee and StatusAfter must be non-null. Only StatusBefore may be
        /// null, and the branch below writes null for it instead of an id.
        /// </summary>
        public void InsertChangeStatus(MrBuggy.Models.IncidentStatusHistory statusHistory, MySqlTransaction transaction)
        {
            using (MySqlCommand command = CreateCommand())
            {
                // Enlists the command in the caller's transaction. This method neither commits nor
                // rolls back, so the caller must do one or the other.
                command.Transaction = transaction;
                command.CommandText = @"INSERT INTO incident_status_history 
                (incident_id, assigner_id, assignee_id, status_before, status_after, time) 
                VALUES
                (@incident_id, @assigner_id, @assignee_id, @status_before, @status_after, @time)";

                command.Parameters.AddWithValue("@incident_id", statusHistory.Incident.Id);
                command.Parameters.AddWithValue("@assigner_id", statusHistory.Assigner.Id);
                command.Parameters.AddWithValue("@assignee_id", statusHistory.Assignee.Id);
                // Checked so that a null StatusBefore does not throw on .Id; the column then
                // receives null.
                if (statusHistory.StatusBefore == null)
                {
                    command.Parameters.AddWithValue("@status_before", null);
                }
                else
                {
                    command.Parameters.AddWithValue("@status_before", statusHistory.StatusBefore.Id);
                }
                command.Parameters.AddWithValue("@status_after", statusHistory.StatusAfter.Id);
                command.Parameters.AddWithValue("@time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                command.ExecuteNonQuery();
            }

        }


        public void InsertChange(MrBuggy.Models.IncidentHistory history, MySqlTransaction transaction)
        {
            using (MySqlCommand command = CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = @"INSERT INTO incident_history (incident_id, user_id, type, time";

                if (history.Field1 != null)
                {
                    command.CommandText += ", field1";
                }

                command.CommandText += ", field2) VALUES (@incident_id, @user_id, @type, @time";
                // Must test the same condition as the column list above. If the two checks
                // differed, the column and value counts would not match and the insert would fail.
                if (history.Field1 != null)
                {
                    command.CommandText += ", @field1";
                    command.Parameters.AddWithValue("@field1", history.Field1);
                }

                command.CommandText += ", @field2)";

                command.Parameters.AddWithValue("@incident_id", history.Incident.Id);
                command.Parameters.AddWithValue("@user_id", history.User.Id);
                command.Parameters.AddWithValue("@type", history.Type.Id);
                command.Parameters.AddWithValue("@time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Field2 is always bound, unlike Field1.
                command.Parameters.AddWithValue("@field2", history.Field2);
            
                command.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Returns one entry per stored change of the six types bound below; rows of any other type
        /// are not returned. Entries carry Type, Time, Field1, Field2 and the user's names, but no
        /// Incident and no user id. No ORDER BY is applied, so the order is the server's.
        /// </summary>
        public List<MrBuggy.Models.IncidentHistory> GetHistoryByIncydent(MrBuggy.Models.Incident incident)
        {
            List<MrBuggy.Models.IncidentHistory> list = new List<MrBuggy.Models.IncidentHistory>();
            Models.IncidentHistory history;
            
            using (MySqlCommand command = CreateCommand())
            {
                // Each branch handles one type. Branches 1, 2 and 6 return field1 and field2 as
                // stored. Branches 3 to 5 treat them as ids and return the matching environment,
                // component or version name. field1 uses a LEFT JOIN, so a null or unmatched id
                // gives a null name. field2 uses an INNER JOIN, so an entry whose field2 id has no
                // match is dropped. UNION without ALL also merges rows that are equal in every
                // selected column.
                command.CommandText = @"(
                SELECT h1.type, h1.time, h1.field1, h1.field2,
                    u1.first_name AS user_first_name, u1.last_name AS user_last_name
                FROM incident_history AS h1
                INNER JOIN user AS u1 ON h1.user_id=u1.id
                WHERE h1.incident_id=@incident_id AND h1.type=@type1
                GROUP BY h1.id
                ) UNION (
                SELECT h2.type, h2.time, h2.field1, h2.field2,
                    u2.first_name AS user_first_name, u2.last_name AS user_last_name
                FROM incident_history AS h2
                INNER JOIN user AS u2 ON h2.user_id=u2.id
                WHERE h2.incident_id=@incident_id AND h2.type=@type2
                GROUP BY h2.id
                ) UNION (
                SELECT h3.type, h3.time, pe1.name AS field1, pe2.name AS field2,
                    u3.first_name AS user_first_name, u3.last_name AS user_last_name
                FROM incident_history AS h3
                INNER JOIN user AS u3 ON h3.user_id=u3.id
                LEFT JOIN project_environment AS pe1 ON h3.field1=pe1.id
                INNER JOIN project_environment AS pe2 ON h3.field2=pe2.id
                WHERE h3.incident_id=@incident_id AND h3.type=@type3
                GROUP BY h3.id
                ) UNION (
                SELECT h4.type, h4.time, pc1.name AS field1, pc2.name AS field2,
                    u4.first_name AS user_first_name, u4.last_name AS user_last_name
                FROM incident_history AS h4
                INNER JOIN user AS u4 ON h4.user_id=u4.id
                LEFT JOIN project_component AS pc1 ON h4.field1=pc1.id
                INNER JOIN project_component AS pc2 ON h4.field2=pc2.id
                WHERE h4.incident_id=@incident_id AND h4.type=@type4
                GROUP BY h4.id
                ) UNION (
                SELECT h5.type, h5.time, pv1.name AS field1, pv2.name AS field2,
                    u5.first_name AS user_first_name, u5.last_name AS user_last_name
                FROM incident_history AS h5
                INNER JOIN user AS u5 ON h5.user_id=u5.id
                LEFT JOIN project_version AS pv1 ON h5.field1=pv1.id
                INNER JOIN project_version AS pv2 ON h5.field2=pv2.id
                WHERE h5.incident_id=@incident_id AND h5.type=@type5
                GROUP BY h5.id
                ) UNION (
                SELECT h6.type, h6.time, h6.field1, h6.field2,
                    u6.first_name AS user_first_name, u6.last_name AS user_last_name
                FROM incident_history AS h6
                INNER JOIN user AS u6 ON h6.user_id=u6.id
                WHERE h6.incident_id=@incident_id AND h6.type=@type6
                GROUP BY h6.id)";
                // Each @typeN pairs with branch N of the query. Reordering either one changes
                // which join is applied to which type.
                command.Parameters.AddWithValue("@type1", MrBuggy.Models.IncidentHistoryType.ChangeName.Id);
                command.Parameters.AddWithValue("@type2", MrBuggy.Models.IncidentHistoryType.ChangePriority.Id);
                command.Parameters.AddWithValue("@type3", MrBuggy.Models.IncidentHistoryType.ChangeEnvironment.Id);
                command.Parameters.AddWithValue("@type4", MrBuggy.Models.IncidentHistoryType.ChangeComponent.Id);
                command.Parameters.AddWithValue("@type5", MrBuggy.Models.IncidentHistoryType.ChangeVersion.Id);
                command.Parameters.AddWithValue("@type6", MrBuggy.Models.IncidentHistoryType.ChangeDescription.Id);

                command.Parameters.AddWithValue("@incident_id", incident.Id);

                MySqlDataReader reader = command.ExecuteReader();
                
                while (reader.Read())
                {
                    history = new MrBuggy.Models.IncidentHistory();
                    history.Type = new MrBuggy.Models.IncidentHistoryType(reader.GetInt32("type"));
                    history.Time = reader.GetDateTime("time");
                    // Ordinal 2 is field1 in every branch (type, time, field1, ...). A null there
                    // leaves Field1 at the model's default.
                    if (!reader.IsDBNull(2))
                    {
                        history.Field1 = reader.GetString("field1");
                    }
                    history.Field2 = reader.GetString("field2");
                    // The user is built from names only, since the query selects no user id.
                    history.User = new MrBuggy.Models.User();
                    history.User.FirstName = reader.GetString("user_first_name");
                    history.User.LastName = reader.GetString("user_last_name");

                    list.Add(history);
                }

                reader.Close();
            }

            return list;
        }


        /// <summary>
        /// Returns the incident's status changes newest first. Entries whose assigner or assignee
        /// user row is missing are dropped by the inner joins.
        /// </summary>
        public List<MrBuggy.Models.IncidentStatusHistory> GetStatusHistoryByIncydent(MrBuggy.Models.Incident incident)
        {
            List<MrBuggy.Models.IncidentStatusHistory> list = new List<MrBuggy.Models.IncidentStatusHistory>();
            Models.IncidentStatusHistory history;
            
            using (MySqlCommand command = CreateCommand())
            {
                // Times have whole-second precision, so two changes in the same second tie on
                // h.time. h.id DESC then puts the later-inserted one first: ids 7 and 8 both at
                // 10:00:00 come out as 8, then 7.
                command.CommandText = @"SELECT h.status_before, h.status_after, h.time, h.assigner_id, h.assignee_id,
                    ar.first_name AS assigner_first_name, ar.last_name AS assigner_last_name,
                    ae.first_name AS assignee_first_name, ae.last_name AS assignee_last_name 
                FROM incident_status_history AS h
                INNER JOIN user AS ar ON h.assigner_id=ar.id
                INNER JOIN user AS ae ON h.assignee_id=ae.id
                WHERE h.incident_id=@incident_id
                GROUP BY h.id
                ORDER BY h.time DESC, h.id DESC";

                command.Parameters.AddWithValue("@incident_id", incident.Id);

                MySqlDataReader reader = command.ExecuteReader();
                
                while (reader.Read())
                {
                    history = new MrBuggy.Models.IncidentStatusHistory();
                    // Ordinal 0 is status_before. A null there leaves StatusBefore null, matching
                    // what InsertChangeStatus writes when it is given no earlier status.
                    if (!reader.IsDBNull(0))
                    {
                        history.StatusBefore = new MrBuggy.Models.IncidentStatus(reader.GetInt32("status_before"));
                    }
                    history.StatusAfter = new MrBuggy.Models.IncidentStatus(reader.GetInt32("status_after"));
                    history.Time = reader.GetDateTime("time");
                    // Assigner and assignee carry their ids, which ToString compares, and names.
                    history.Assigner = new MrBuggy.Models.User(reader.GetInt32("assigner_id"));
                    history.Assigner.FirstName = reader.GetString("assigner_first_name");
                    history.Assigner.LastName = reader.GetString("assigner_last_name");
                    history.Assignee = new MrBuggy.Models.User(reader.GetInt32("assignee_id"));
                    history.Assignee.FirstName = reader.GetString("assignee_first_name");
                    history.Assignee.LastName = reader.GetString("assignee_last_name");

                    list.Add(history);
                }

                reader.Close();
            }

            return list;
        }

    }
}
