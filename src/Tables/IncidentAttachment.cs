/*
 * Reads and writes the incident_attachment rows of one incident through commands created by the
 * DBTable base. GetListByIncident joins each row to its user's names and builds models that all
 * point at the incident passed in, keyed by attachment id. Insert writes a new row stamped with
 * the application's current time and copies the generated id back onto the model.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy.Tables
{
    public class IncidentAttachment : DBTable
    {

        /// <summary>
        /// Each row becomes an attachment whose Incident is the same instance passed in and whose
        /// User holds only an id and names. Attachments whose user row is missing are left out by
        /// the inner join. Returns an empty dictionary when the incident has none.
        /// </summary>
        public Dictionary<int, Models.IncidentAttachment> GetListByIncident(MrBuggy.Models.Incident incident)
        {

            Dictionary<int, Models.IncidentAttachment> list = new Dictionary<int, MrBuggy.Models.IncidentAttachment>();
            Models.IncidentAttachment attachment;

            using (MySqlCommand command = CreateCommand())
            {
                // GROUP BY a.id yields one row per attachment, so the dictionary Add below never
                // meets a repeated key. There is no ORDER BY, so entry order follows the server's
                // row order.
                command.CommandText = @"SELECT a.id, a.time, a.file_name,
                    a.user_id, u.first_name AS user_first_name, u.last_name AS user_last_name
                FROM incident_attachment AS a
                INNER JOIN user AS u ON a.user_id=u.id
                WHERE a.incident_id=@incident_id
                GROUP BY a.id";
                command.Parameters.AddWithValue("@incident_id", incident.Id);

                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    attachment = new Models.IncidentAttachment();
                    attachment.Id = reader.GetInt32("id");
                    attachment.Incident = incident;
                    attachment.Time = reader.GetDateTime("time");
                    attachment.FileName = reader.GetString("file_name");

                    attachment.User = new Models.User(reader.GetInt32("user_id"));
                    attachment.User.FirstName = reader.GetString("user_first_name");
                    attachment.User.LastName = reader.GetString("user_last_name");

                    list.Add(attachment.Id, attachment);

                }

                reader.Close();
            }

            return list;
        }


        /// <summary>
        /// Writes the attachment and sets its Id; returns true only when exactly one row was
        /// affected.
        /// </summary>
        public bool Insert(Models.IncidentAttachment incidentAttachment)
        {
            bool result = false;
            using (MySqlCommand command = CreateCommand())
            {
                command.CommandText = @"INSERT INTO incident_attachment (incident_id, user_id, time, file_name) VALUES (@incident_id, @user_id, @time, @file_name)";

                command.Parameters.AddWithValue("@incident_id", incidentAttachment.Incident.Id);
                command.Parameters.AddWithValue("@user_id", incidentAttachment.User.Id);
                // The stored time comes from the application's clock, not from
                // incidentAttachment.Time, and is cut to whole seconds: a reading of 14:05:09.750
                // is stored as 14:05:09.
                command.Parameters.AddWithValue("@time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                command.Parameters.AddWithValue("@file_name", incidentAttachment.FileName);

                result = command.ExecuteNonQuery() == 1;
                // Id is assigned from the last inserted id whether or not the insert reported one
                // row.
                incidentAttachment.Id = GetLastInsertedId();

                return result;
            }
        }

    }
}
