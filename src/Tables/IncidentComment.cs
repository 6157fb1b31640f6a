/*
 * Loads and stores the comments of one incident in incident_comment through DBTable commands.
 * GetListByIncident returns them in ascending id order, each joined to its author's names and
 * pointing at the incident instance passed in. Insert stamps a new comment with the application's
 * current time and writes the generated id back to the model.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using MrBuggy.Classes;
using MrBuggy.Models;
namespace MrBuggy.Tables
{
    public class IncidentComment : DBTable
    {

        /// <summary>
        /// Returns an empty list when the incident has no comments. Comments whose user row is
        /// absent are dropped by the inner join, and ORDER BY c.id keeps the list in ascending
        /// comment id.
        /// </summary>
        public List<Models.IncidentComment> GetListByIncident(MrBuggy.Models.Incident incident)
        {

            List<Models.IncidentComment> list = new List<MrBuggy.Models.IncidentComment>();
            Models.IncidentComment comment;

            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"SELECT c.id, c.time, c.content,
                    c.user_id, u.first_name AS user_first_name, u.last_name AS user_last_name
                FROM incident_comment AS c
                INNER JOIN user AS u ON c.user_id=u.id
                WHERE c.incident_id=@incident_id
                GROUP BY c.id
                ORDER BY c.id";
                command.Parameters.AddWithValue("@incident_id", incident.Id);

                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    comment = new Models.IncidentComment();
                    comment.Id = reader.GetInt32("id");
                    comment.Incident = incident;
                    comment.Time = reader.GetDateTime("time");
                    comment.Content = reader.GetString("content");

                    comment.User = new Models.User(reader.GetInt32("user_id"));
                    comment.User.FirstName = reader.GetString("user_first_name");
                    comment.User.LastName = reader.GetString("user_last_name");

                    list.Add(comment);
                }

                reader.Close();
            }

            return list;
        }


        /// <summary>
        /// Returns true only when one row was inserted. incidentComment.Time is ignored, and
        /// Incident, User and Content are read unconditionally, so Incident and User must be
        /// non-null.
        /// </summary>
        public bool Insert(Models.IncidentComment incidentComment)
        {
            bool result = false;
            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"INSERT INTO incident_comment (incident_id, user_id, time, content) VALUES (@incident_id, @user_id, @time, @content)";

                command.Parameters.AddWithValue("@incident_id", incidentComment.Incident.Id);
                command.Parameters.AddWithValue("@user_id", incidentComment.User.Id);
                // Local time is cut to whole seconds, so two comments inserted within the same
                // second share a time and only their ids tell them apart.
                command.Parameters.AddWithValue("@time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                command.Parameters.AddWithValue("@content", incidentComment.Content);

                result = command.ExecuteNonQuery() == 1;
                // Assigned after ExecuteNonQuery regardless of result.
                incidentComment.Id = GetLastInsertedId();

                return result;
            }
        }
    }
}
