/*
 * Sends mail through the container's email service and reads back what it stored in the test
 * database. A static constructor runs a minimal SMTP responder on loopback port 2526 that accepts
 * every conversation, so delivery attempts succeed. Messages are found again by unique subjects or
 * addresses, and delivery is judged by the DeliveredDate of their stored attempts. One test runs
 * the account activation email end to end and uses the reset token from its link to set a
 * password. Another stores two failed messages, aged 61 and 10 minutes, and checks that queue
 * processing retries only the older one.
 */
namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading.Tasks;
    using System.Web;
    using Jalnotec.Account.Emails;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The email service as the container hands it out, against the test database, with an SMTP
    /// server at the address of the tests' configuration that takes every mail (when another test
    /// run on this machine already serves that address, it takes them).
    /// </summary>
    public class EmailServiceTests
    {
        /// <summary>
        /// The static constructor runs once, when the class is first used, so one listener serves
        /// every test in the class.
        /// </summary>
        static EmailServiceTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 2526);
            try
            {
                // If the port is already bound, Start throws SocketException and the constructor
                // returns, leaving the existing listener to take the mail.
                listener.Start();
            }
            catch (SocketException)
            {
                return;
            }

            // The loop runs forever on a pool thread and serves one client at a time, in order.
            Task.Run(() =>
            {
                while (true)
                {
                    // Each connection's streams are disposed once the client closes and ReadLine
                    // returns null.
                    using (var client = listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream()))
                    using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        // SMTP clients wait for this 220 greeting before sending their first
                        // command.
                        writer.WriteLine("220 ready");
                        // While data is null the server reads commands; otherwise it is collecting
                        // a message body.
                        string line, data = null;
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (data != null)
                            {
                                // A lone "." ends the body: Ok replies and returns null, which
                                // switches back to command mode; any other line is appended, and
                                // the body is never used.
                                data = line == "." ? Ok(writer) : data + line + "\n";
                            }
                            else if (line.StartsWith("DATA"))
                            {
                                // The 354 reply invites the body, and the empty string switches
                                // the loop into data mode.
                                writer.WriteLine("354 go on");
                                data = string.Empty;
                            }
                            else
                            {
                                // Every other command, such as HELO, MAIL or RCPT, gets 250; QUIT
                                // gets 221, after which the client closes the connection.
                                writer.WriteLine(line.StartsWith("QUIT") ? "221 bye" : "250 ok");
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Ok returns null so the conditional above can both answer the client and reset data in
        /// one expression.
        /// </summary>
        private static string Ok(StreamWriter writer)
        {
            writer.WriteLine("250 queued");
            return null;
        }

        /// <summary>
        /// First matches the exact subject, which each test makes unique with a GUID.
        /// </summary>
        private static EmailMessage Stored(string subject) => TestDatabase.UnitOfWork().GetRepository<EmailMessage>().GetTable().First(o => o.Subject == subject);

        [Fact]
        public void SendEmail_StoresTheMessageWithADeliveredAttempt_AndSendsItThroughSmtp()
        {
            var subject = "Activate " + Guid.NewGuid().ToString("N");
            var unitOfWork = TestDatabase.UnitOfWork();

            // ToAddresses is filled with a collection initializer, which adds to the list the
            // parameter already holds.
            TestDatabase.Locator.GetInstance<IEmailService>().SendEmail(new SendEmailParameter { ToAddresses = { "ann@example.com" }, FromAddress = "shop@example.com", Subject = subject, Body = "<a href=\"/activate\">Activate</a>" }, unitOfWork);

            var stored = Stored(subject);
            // Sorting descending puts "To …" before "From …", because 'T' sorts after 'F'.
            Assert.Equal(new[] { "To ann@example.com", "From shop@example.com" }, stored.EmailMessageAddresses.Select(o => o.Type + " " + o.EmailAddress).OrderByDescending(o => o));
            // Single requires exactly one attempt, and its DeliveredDate shows the SMTP hand-off
            // succeeded.
            Assert.NotNull(stored.EmailMessageDeliveryAttempts.Single().DeliveredDate);
        }

        /// <summary>
        /// The activation email (PATCH api/v1/sessions/current with activateAccount) is stored, delivered,
        /// and its link's token lets the user choose a password.
        /// </summary>
        [Fact]
        public void TheActivationEmail_IsDelivered_WithALinkWhoseTokenSetsThePassword()
        {
            var userName = "act" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var authentication = TestDatabase.Locator.GetInstance<IAuthenticationService>();
            // CreateUser answers an empty string when the user is created.
            Assert.Equal(string.Empty, authentication.CreateUser(userName, userName + "@example.com", "Secret#1x"));
            // A new list's template content is made in the default language and persona (the test database may have none).
            var unitOfWork = TestDatabase.UnitOfWork();
            var language = unitOfWork.GetRepository<Language>().GetTable().FirstOrDefault();
            var persona = unitOfWork.GetRepository<Persona>().GetTable().FirstOrDefault();
            if (language == null)
            {
                unitOfWork.GetRepository<Language>().Insert(language = new Language { LanguageCode = "en-us", Description = "English", CultureCode = "en-US", IsDefault = true });
            }

            if (persona == null)
            {
                unitOfWork.GetRepository<Persona>().Insert(persona = new Persona { Name = "Default", IsDefault = true });
            }

            unitOfWork.Save();
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Language, LanguageDto>()).Returns(new[] { new LanguageDto(language) { IsDefault = true } });
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = persona.Id, Name = persona.Name, IsDefault = true } });
            Mock.Get(TestDatabase.Locator.GetInstance<EmailsSettings>()).SetupGet(o => o.DefaultEmail).Returns("shop@example.com");
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(Mock.Of<ISiteContext>(o => o.WebsiteDto == new WebsiteDto { Id = Guid.NewGuid() }));
            // The finally block resets the shared mocks even if Send throws, so later tests do not
            // inherit these setups.
            try
            {
                TestDatabase.Locator.GetInstance<IAccountActivationEmail>().Send(new UserProfile { UserName = userName, Email = userName + "@example.com", FirstName = "Ann" }, "http://shop.example/", null);
            }
            finally
            {
                siteContextService.Reset();
                TestDatabase.CacheManager.Reset();
            }

            // The message is found by the new user's unique address, not by its subject.
            var stored = TestDatabase.UnitOfWork().GetRepository<EmailMessage>().GetTable().Single(o => o.EmailMessageAddresses.Any(a => a.EmailAddress == userName + "@example.com"));
            Assert.NotNull(stored.EmailMessageDeliveryAttempts.Single().DeliveredDate);
            // Split('"')[1] takes the text between the first two double quotes, so the body's
            // first quoted value must be the link; HtmlDecode turns entities such as &amp; back
            // into characters.
            var link = HttpUtility.HtmlDecode(stored.Body.Split('"')[1]);
            Assert.StartsWith("http://shop.example/redirectTo/ResetPasswordPage?", link);
            // The substring keeps the leading '?', which ParseQueryString skips, and the
            // resetToken value must let the new password be set.
            Assert.True(authentication.ResetPasswordForUser(userName, "Secret#2x", HttpUtility.ParseQueryString(link.Substring(link.IndexOf('?')))["resetToken"]));
            authentication.DeleteUser(userName);
        }

        [Fact]
        public void SendEmail_RefusesAnAddressThatIsNoEmail()
        {
            // "ann" has no '@', and the service is expected to throw ArgumentException before
            // sending.
            Assert.Throws<ArgumentException>(() => TestDatabase.Locator.GetInstance<IEmailService>().SendEmail(new SendEmailParameter { ToAddresses = { "ann" }, FromAddress = "shop@example.com", Subject = "x" }, TestDatabase.UnitOfWork()));
        }

        [Fact]
        public void ProcessEmailQueue_SendsAgainOnlyAMessageWhoseLastFailedAttemptIsAnHourOld()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var repository = unitOfWork.GetRepository<EmailMessage>();
            var subjects = new[] { "Old " + Guid.NewGuid().ToString("N"), "Recent " + Guid.NewGuid().ToString("N") };
            foreach (var subject in subjects)
            {
                var message = repository.Create();
                message.Subject = subject;
                message.EmailMessageAddresses.Add(new EmailMessageAddress { EmailAddress = "ann@example.com", Type = "To" });
                message.EmailMessageAddresses.Add(new EmailMessageAddress { EmailAddress = "shop@example.com", Type = "From" });
                // "Old" is 61 minutes back and "Recent" 10 minutes, so only the first has waited
                // more than an hour since its failed attempt.
                message.EmailMessageDeliveryAttempts.Add(new EmailMessageDeliveryAttempt { AttemptedDateTime = DateTimeOffset.Now.AddMinutes(subject.StartsWith("Old") ? -61 : -10), ErrorMessage = "refused" });
                repository.Insert(message);
            }

            unitOfWork.Save();

            // A fresh unit of work is passed, so the queue is read from what was saved, not from
            // the instances tracked above.
            TestDatabase.Locator.GetInstance<IEmailService>().ProcessEmailQueue(TestDatabase.UnitOfWork());

            // The old message gains exactly one delivered attempt on top of its failed one.
            Assert.Equal(1, Stored(subjects[0]).EmailMessageDeliveryAttempts.Count(o => o.DeliveredDate != null));
            // The recent message keeps only its failed attempt, so it was not retried.
            Assert.Single(Stored(subjects[1]).EmailMessageDeliveryAttempts);
        }
    }
}
