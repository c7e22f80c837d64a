using System;
using System.Configuration;
using System.Net.Mail;

namespace MelneTro.Helpers
{
    /// <summary>
    /// Membership helpers for self-registration, on the mail settings of the application's
    /// configuration.
    /// </summary>
    public class UserHelper
    {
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
