using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Net.Mail;

namespace MelneTro.Helpers
{
    /// <summary>
    /// Membership helpers for self-registration, on the application's LocalSqlServer database and
    /// the mail settings of the application's configuration.
    /// </summary>
    public class UserHelper
    {
        private readonly string m_sConnectionString;

        public UserHelper()
        {
            m_sConnectionString = ConfigurationManager.ConnectionStrings["LocalSqlServer"].ConnectionString;
        }

        /// <summary>Returns the UserId of a user name, or Guid.Empty when there is none.</summary>
        public Guid GetIdByUsername(string username)
        {
            using (SqlConnection connection = new SqlConnection(m_sConnectionString))
            using (SqlCommand command = new SqlCommand("SELECT UserId FROM aspnet_Users WHERE LoweredUserName = @name", connection))
            {
                command.Parameters.AddWithValue("@name", username.ToLowerInvariant());
                connection.Open();
                object id = command.ExecuteScalar();
                return id == null ? Guid.Empty : (Guid)id;
            }
        }

        /// <summary>Puts a user, by id, into the role of that name.</summary>
        public void AddUserRole(Guid userId, string roleName)
        {
            using (SqlConnection connection = new SqlConnection(m_sConnectionString))
            using (SqlCommand command = new SqlCommand("INSERT INTO aspnet_UsersInRoles (UserId, RoleId) SELECT @id, RoleId FROM aspnet_Roles WHERE LoweredRoleName = @role", connection))
            {
                command.Parameters.AddWithValue("@id", userId);
                command.Parameters.AddWithValue("@role", roleName.ToLowerInvariant());
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Mails the welcome text to a newly registered address, from the configured sender.</summary>
        public void SendRegistrationWelcomeEmail(string email)
        {
            using (MailMessage message = new MailMessage())
            {
                message.To.Add(email);
                message.Subject = "Welcome to " + ConfigurationManager.AppSettings["ApplicationName"];
                message.Body = "Your account has been created. You may log in once it has been approved.";
                new SmtpClient().Send(message);
            }
        }
    }
}
