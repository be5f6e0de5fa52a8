/*
 * Records outgoing mail in the database and hands it to SMTP in the same call, keeping every
 * delivery attempt so failed mail can be sent again later. SendEmail validates all addresses,
 * builds the EmailMessage with its addresses and attachment bytes, inserts it, calls Deliver, and
 * then saves, so the message and its first attempt are committed together. SendEmailList picks the
 * list's template and sender, renders the body, and goes through SendEmail. ResendEmailMessage and
 * ProcessEmailQueue call Deliver again on stored messages. The subscription methods add or remove
 * the link between a subscriber row and a list row, creating the subscriber on its first
 * subscription.
 */
namespace Jalnotec.Plugins.Emails
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Dynamic;
    using System.IO;
    using System.Linq;
    using System.Net.Configuration;
    using System.Net.Mail;
    using DotLiquid;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// The email service that the account, order and job emails send through, written from its
    /// callers (038's older EmailService, which implements another interface, is the model).
    /// A message is stored with its addresses, attachments and one delivery attempt, and sent at
    /// once through SMTP (the host and port of the configuration's system.net/mailSettings); a
    /// message that no attempt delivered is tried again by ProcessEmailQueue an hour after its
    /// last attempt. Email list templates are DotLiquid, over the list template's newest content.
    /// </summary>
    public class EmailService : IEmailService, IDependency
    {
        /// <summary>
        /// Read once, at first use: under Mono the first System.Web hosting touch empties the
        /// configuration that SmtpClient would read.
        /// </summary>
        private static readonly SmtpSection SmtpSettings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        /// <summary>
        /// Lazy, so the template utilities and the settings are only built when a list mail or a
        /// delivery first needs them.
        /// </summary>
        protected readonly Lazy<IEmailTemplateUtilities> EmailTemplateUtilities;
        protected readonly Lazy<EmailsSettings> EmailsSettings;

        public EmailService(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEmailTemplateUtilities> emailTemplateUtilities, Lazy<EmailsSettings> emailsSettings)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.EmailTemplateUtilities = emailTemplateUtilities;
            this.EmailsSettings = emailsSettings;
        }

        public virtual void SendEmail(SendEmailParameter parameter, IUnitOfWork unitOfWork)
        {
            // Flattens every address into an address-and-role pair in a fixed order: To, From, CC,
            // BCC, ReplyTo. The single From is always included, so a null sender fails validation
            // below.
            var addresses = parameter.ToAddresses.Select(o => Tuple.Create(o, EmailMessageAddressType.To))
                .Concat(new[] { Tuple.Create(parameter.FromAddress, EmailMessageAddressType.From) })
                .Concat(parameter.CCAddresses.Select(o => Tuple.Create(o, EmailMessageAddressType.CC)))
                .Concat(parameter.BccAddresses.Select(o => Tuple.Create(o, EmailMessageAddressType.BCC)))
                .Concat(parameter.ReplyToAddresses.Select(o => Tuple.Create(o, EmailMessageAddressType.ReplyTo))).ToList();
            // The first invalid address throws before any entity is created, so a rejected send
            // leaves the unit of work untouched.
            foreach (var address in addresses.Where(o => !IsValidEmail(o.Item1)))
            {
                throw new ArgumentException($"The value '{address.Item1}' for the {address.Item2} address is not a valid email address");
            }

            var emailMessage = unitOfWork.GetRepository<EmailMessage>().Create();
            // A null body or subject becomes an empty string; ConvertEmailMessageToMailMessage
            // later calls Contains on the body, which needs a non-null value.
            emailMessage.Body = parameter.Body ?? string.Empty;
            emailMessage.Subject = parameter.Subject ?? string.Empty;
            foreach (var address in addresses)
            {
                // The role is stored as its enum name, which ConvertEmailMessageToMailMessage
                // parses back.
                emailMessage.EmailMessageAddresses.Add(new EmailMessageAddress { EmailAddress = address.Item1, Type = address.Item2.ToString() });
            }

            foreach (var attachment in parameter.Attachments ?? new List<Attachment>())
            {
                using (var stream = new MemoryStream())
                {
                    // Copies from the stream's current position to its end. Because the bytes are
                    // stored with the message, later retries do not need the caller's stream.
                    attachment.ContentStream.CopyTo(stream);
                    emailMessage.EmailMessageAttachments.Add(new EmailMessageAttachment { File = stream.ToArray(), FileName = attachment.Name });
                }
            }

            unitOfWork.GetRepository<EmailMessage>().Insert(emailMessage);
            // Deliver runs before Save so the first attempt, successful or failed, is saved with
            // the message; a failed send does not throw here.
            this.Deliver(emailMessage);
            unitOfWork.Save();
        }

        public virtual void SendEmailList(SendEmailListParameter sendEmailListParameter)
        {
            // Falls back to a new unit of work from the factory when the caller passes none.
            var unitOfWork = sendEmailListParameter.UnitOfWork ?? this.UnitOfWorkFactory.GetUnitOfWork();
            var emailList = unitOfWork.GetRepository<EmailList>().Get(sendEmailListParameter.EmailListId);
            // Uses the list's template name, or the list's own name when it has no template, for
            // the given website.
            var emailTemplate = this.EmailTemplateUtilities.Value.GetOrCreateByName(emailList.EmailTemplate?.Name ?? emailList.Name, sendEmailListParameter.TemplateWebsiteId);
            // Takes the HTML of the content with the highest revision; with no content the
            // template is empty, and so is the body.
            var template = emailTemplate.ContentManager.Contents.OrderByDescending(o => o.Revision).Select(o => o.Html).FirstOrDefault() ?? string.Empty;

            this.SendEmail(
                new SendEmailParameter
                {
                    ToAddresses = sendEmailListParameter.ToAddresses,
                    FromAddress = string.IsNullOrWhiteSpace(emailList.FromAddress) ? this.EmailsSettings.Value.DefaultEmail : emailList.FromAddress,
                    Subject = string.IsNullOrWhiteSpace(sendEmailListParameter.Subject) ? emailList.Subject : sendEmailListParameter.Subject,
                    Body = this.ParseTemplate(template, sendEmailListParameter.TemplateModel ?? new ExpandoObject()),
                    Attachments = sendEmailListParameter.Attachments?.Cast<Attachment>().ToList(),
                    WebsiteId = sendEmailListParameter.TemplateWebsiteId
                },
                unitOfWork);
        }

        public virtual string ParseTemplate(string template, ExpandoObject model)
        {
            // ExpandoObject is an IDictionary of string to object, so each property becomes a
            // top-level Liquid variable: a model with OrderNumber = 42 renders {{ OrderNumber }}
            // as 42.
            return Template.Parse(template).Render(Hash.FromDictionary(model));
        }

        [Obsolete("Use SendEmailList(SendEmailListParameter) instead.")]
        public virtual void SendEmailList(Guid emailListId, string toAddress, ExpandoObject templateModel, string subject, IUnitOfWork unitOfWork, Guid? templateWebsiteId = null, IList<Attachment> attachments = null)
        {
            this.SendEmailList(new SendEmailListParameter
            {
                EmailListId = emailListId,
                ToAddresses = toAddress.Split(',').Select(o => o.Trim()).ToList(),
                TemplateModel = templateModel,
                Subject = subject,
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = templateWebsiteId,
                Attachments = attachments?.Select(o => new AttachmentDto(o.ContentStream, o.Name, o.ContentType.MediaType)).ToList()
            });
        }

        public virtual void SubscribeEmailToList(string emailListName, string email, IUnitOfWork unitOfWork)
        {
            if (!IsValidEmail(email))
            {
                throw new ArgumentException("Email address: " + email + " is not a valid email address.");
            }

            // An unknown list name returns quietly, and no subscriber is created.
            var emailList = unitOfWork.GetRepository<EmailList>().GetTable().FirstOrDefault(o => o.Name == emailListName);
            if (emailList == null)
            {
                return;
            }

            // One subscriber row per email, created only once the list is known to exist.
            var subscriber = unitOfWork.GetRepository<EmailSubscriber>().GetTable().FirstOrDefault(o => o.Email == email);
            if (subscriber == null)
            {
                subscriber = unitOfWork.GetRepository<EmailSubscriber>().Create();
                subscriber.Email = email;
                unitOfWork.GetRepository<EmailSubscriber>().Insert(subscriber);
            }

            // Guards against linking the same list twice.
            if (!subscriber.EmailLists.Contains(emailList))
            {
                subscriber.EmailLists.Add(emailList);
            }

            unitOfWork.Save();
        }

        public virtual void UnsubscribeEmailFromList(string emailListName, string email, IUnitOfWork unitOfWork)
        {
            var subscriber = unitOfWork.GetRepository<EmailSubscriber>().GetTable().FirstOrDefault(o => o.Email == email);
            // An unknown email, or a list the subscriber is not on, leaves everything unchanged
            // and saves nothing.
            var emailList = subscriber?.EmailLists.FirstOrDefault(o => o.Name == emailListName);
            if (emailList != null)
            {
                subscriber.EmailLists.Remove(emailList);
                unitOfWork.Save();
            }
        }

        public virtual void UnsubscribeEmailFromAllLists(string email, IUnitOfWork unitOfWork)
        {
            var subscriber = unitOfWork.GetRepository<EmailSubscriber>().GetTable().FirstOrDefault(o => o.Email == email);
            if (subscriber != null)
            {
                // Clears only the list links; the subscriber row itself stays.
                subscriber.EmailLists.Clear();
                unitOfWork.Save();
            }
        }

        public virtual bool IsEmailSubscribedToList(string emailListName, string email, IUnitOfWork unitOfWork)
        {
            return unitOfWork.GetRepository<EmailSubscriber>().GetTable().Any(o => o.Email == email && o.EmailLists.Any(l => l.Name == emailListName));
        }

        public virtual void ResendEmailMessage(IEnumerable<Guid> emailMessageIds, IUnitOfWork unitOfWork)
        {
            foreach (var id in emailMessageIds)
            {
                // Unknown ids are skipped; each message found gets one new attempt, whether or not
                // it was delivered before.
                var emailMessage = unitOfWork.GetRepository<EmailMessage>().Get(id);
                if (emailMessage != null)
                {
                    this.Deliver(emailMessage);
                }
            }

            unitOfWork.Save();
        }

        public virtual void ProcessEmailQueue(IUnitOfWork unitOfWork)
        {
            // The cut-off is one hour back: with now at 14:30, a message whose latest attempt was
            // at 13:20 is retried, while one last tried at 13:45 waits.
            var retryBefore = DateTimeProvider.Current.Now.AddHours(-1);
            // Picks only messages with at least one attempt and none delivered; a message with no
            // attempts is never selected here.
            var undelivered = unitOfWork.GetRepository<EmailMessage>().GetTable()
                .Where(o => o.EmailMessageDeliveryAttempts.Any() && o.EmailMessageDeliveryAttempts.All(a => a.DeliveredDate == null) && o.EmailMessageDeliveryAttempts.Max(a => a.AttemptedDateTime) < retryBefore)
                .ToList();
            foreach (var emailMessage in undelivered)
            {
                this.Deliver(emailMessage);
            }

            unitOfWork.Save();
        }

        /// <summary>
        /// One attempt: recorded on the message, delivered when SMTP takes the mail, else with the
        /// error. The test address of the emails settings, when set, takes the place of the To, CC and BCC addresses.
        /// </summary>
        protected virtual void Deliver(EmailMessage emailMessage)
        {
            // The attempt is added before sending, so it is recorded even when building the mail
            // or connecting throws.
            var attempt = new EmailMessageDeliveryAttempt { AttemptedDateTime = DateTimeProvider.Current.Now };
            emailMessage.EmailMessageDeliveryAttempts.Add(attempt);
            try
            {
                using (var mailMessage = this.ConvertEmailMessageToMailMessage(emailMessage))
                using (var smtpClient = new SmtpClient(SmtpSettings.Network.Host, SmtpSettings.Network.Port))
                {
                    var testAddress = this.EmailsSettings.Value.TestEmail;
                    if (!string.IsNullOrWhiteSpace(testAddress))
                    {
                        // From and Reply-To are left as they were; only the recipients are
                        // redirected.
                        mailMessage.To.Clear();
                        mailMessage.CC.Clear();
                        mailMessage.Bcc.Clear();
                        mailMessage.To.Add(testAddress);
                    }

                    smtpClient.Send(mailMessage);
                }

                // Set only after Send returns without throwing.
                attempt.DeliveredDate = DateTimeProvider.Current.Now;
            }
            catch (Exception exception)
            {
                // The full exception text, stack trace included, is kept on the attempt, and the
                // caller never sees the error.
                attempt.ErrorMessage = exception.ToString();
                LogHelper.For(this).Error("There was a problem sending the email " + emailMessage.Id, exception);
            }
        }

        protected virtual MailMessage ConvertEmailMessageToMailMessage(EmailMessage emailMessage)
        {
            var mailMessage = new MailMessage { Body = emailMessage.Body, Subject = emailMessage.Subject };
            // Treats the body as HTML when it contains any of these opening fragments; the check
            // is case-sensitive, so a body with only <HTML> is sent as plain text.
            mailMessage.IsBodyHtml = new[] { "<html", "<body", "<div", "<a" }.Any(o => mailMessage.Body.Contains(o));
            foreach (var address in emailMessage.EmailMessageAddresses)
            {
                // Enum.Parse throws on a role name it does not know; inside Deliver that is caught
                // and recorded as a failed attempt.
                switch ((EmailMessageAddressType)Enum.Parse(typeof(EmailMessageAddressType), address.Type))
                {
                    // When a message has several From entries, the last one wins.
                    case EmailMessageAddressType.From: mailMessage.From = new MailAddress(address.EmailAddress); break;
                    case EmailMessageAddressType.To: mailMessage.To.Add(address.EmailAddress); break;
                    case EmailMessageAddressType.CC: mailMessage.CC.Add(address.EmailAddress); break;
                    case EmailMessageAddressType.BCC: mailMessage.Bcc.Add(address.EmailAddress); break;
                    case EmailMessageAddressType.ReplyTo: mailMessage.ReplyToList.Add(address.EmailAddress); break;
                }
            }

            foreach (var attachment in emailMessage.EmailMessageAttachments)
            {
                // Disposing the MailMessage in Deliver also disposes these attachment streams.
                mailMessage.Attachments.Add(new Attachment(new MemoryStream(attachment.File), attachment.FileName));
            }

            return mailMessage;
        }

        private static bool IsValidEmail(string email)
        {
            try
            {
                return !string.IsNullOrWhiteSpace(email) && new MailAddress(email).Address == email.Trim();
            }
            catch (FormatException)
            {
                // Only FormatException means invalid here; blank input never reaches the
                // constructor.
                return false;
            }
        }
    }
}
