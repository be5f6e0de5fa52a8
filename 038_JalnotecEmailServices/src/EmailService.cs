/*
 * Stores, sends and retries email through unit-of-work repositories and SmtpClient. SendEmail
 * validates every address, saves an EmailMessage with its addresses and one delivery attempt,
 * sends it, and records the result on that attempt. ProcessEmailQueue later retries messages that
 * have no delivered attempt and whose newest attempt is over an hour old. SendEmailList and
 * TellAFriend render a list's HTML template with RazorEngine, creating the list from a default
 * .cshtml file when needed, and then hand the result to SendEmail on a background task. Each
 * method gets its own unit of work from the factory, except the subscription methods, which use
 * the caller's.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web.Compilation;
using System.Web.Hosting;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Exceptions;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;
using JalnoTec.Library;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using RazorEngine;


namespace Jalnotec.Email.Services
{	
	[ModuleService("EmailService", "Jalnotec.Email", null)]
	public class EmailService
		: IEmailService
	{
		/// <summary>
		/// Source of a new unit of work for each operation, so changes made in one method are saved
		/// only by that method's own Save call.
		/// </summary>
		protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public EmailService(IUnitOfWorkFactory unitOfWorkFactory)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
        }

        public virtual TellAFriendResult TellAFriend(TellAFriendParameter parameter)
        {
            // On first use this creates the "TellAFriend" list, and the matching template is then
            // read from the default view file.
            EmailList emailList = GetOrCreateEmailList("TellAFriend", "Your Friend has Sent You a Message");

            // Sending runs on a background task, so the returned result does not mean the mail has
            // been delivered.
            this.SendEmailList(emailList, parameter.FriendsEmailAddress, parameter.EmailModel);

            return new TellAFriendResult();
        }

        public virtual string ParseTemplate(string template, ExpandoObject model, string templateName)
        {
            // Renders the Razor template against the dynamic model; properties the template uses
            // must exist on the ExpandoObject.
            return Razor.Parse(template, model, templateName);
        }

        public virtual void ProcessEmailQueue()
        {
            // One unit of work is shared by every pass of the loop, and the attempts recorded on
            // it are only persisted by the Save after the loop.
            var unitOfWork = UnitOfWorkFactory.GetUnitOfWork();

            string nextEmailMessageId;
            do
            {
                // In one batch this picks a message with no successful attempt whose latest
                // attempt is over an hour old, and it records a new attempt row for it before
                // returning the id. A message last tried at 09:30 is picked at 10:31 but not at
                // 10:20.
                string statement =
                @"DECLARE @emailMessageId uniqueidentifier
                SELECT @emailMessageId = 	            
                (SELECT TOP 1 EmailMessageId 
		            FROM EmailMessageDeliveryAttempt EMDA1 
		            WHERE DeliveredDate IS NULL
			            AND NOT EXISTS(SELECT 1 FROM EmailMessageDeliveryAttempt EMDA2 WHERE EMDA2.EmailMessageId = EMDA1.EmailMessageId AND EMDA2.DeliveredDate IS NOT NULL)
			            AND	(SELECT MAX(EMDA2.AttemptedDateTime) 
					            FROM EmailMessageDeliveryAttempt EMDA2 
					            WHERE EMDA1.EmailMessageId = EMDA2.EmailMessageId)
				            < dateadd(hh, -1, getdate()))
                IF @emailMessageId IS NOT NULL
                BEGIN
                    INSERT INTO EmailMessageDeliveryAttempt(EmailMessageId) VALUES (@emailMessageId)
                END
                SELECT @emailMessageId";

                IRepository<EmailMessage> emailMessageRepository = unitOfWork.GetRepository<EmailMessage>();

                // The loop ends when the returned id text is blank, meaning no message qualified.
                nextEmailMessageId = emailMessageRepository.DataProvider.SqlExecuteScalar(statement, null, 90).ToString();

                if (!string.IsNullOrWhiteSpace(nextEmailMessageId))
                {
                    EmailMessage emailMessage = emailMessageRepository.Get(nextEmailMessageId);
                    // The newest attempt is the row the statement just inserted, so DoActualSend
                    // stamps the outcome on it.
                    DoActualSend(emailMessage, emailMessage.EmailMessageDeliveryAttempts.OrderByDescending(o => o.AttemptedDateTime).First());
                }

            } while (!string.IsNullOrWhiteSpace(nextEmailMessageId));

            unitOfWork.Save();
        }
        
        /// <summary>
        /// All addresses are checked before anything is created, so an invalid address throws and
        /// leaves no stored message.
        /// </summary>
        public virtual void SendEmail(SendEmailParameter parameter)
		{
			foreach (string email in parameter.ToAddresses)
			{
				if (!RegularExpressionLibrary.IsValidEmail(email))
				{
					throw new ArgumentException("The value '{email}' in the ToAddresses collection is not a valid email address".FormatWith(new { email }));
				}
			}

			if (!RegularExpressionLibrary.IsValidEmail(parameter.FromAddress))
			{
				throw new ArgumentException("The value '{email}' for the FromAddress is not a valid email address".FormatWith(new { email = parameter.FromAddress }));
			}

            foreach (string email in parameter.ReplyToAddresses)
            {
                if (!RegularExpressionLibrary.IsValidEmail(email))
                {
                    throw new ArgumentException("The value '{email}' in the ReplyToAddresses collection is not a valid email address".FormatWith(new { email }));
                }
            }

			foreach (string email in parameter.CCAddresses)
			{
				if (!RegularExpressionLibrary.IsValidEmail(email))
				{
					throw new ArgumentException("The value '{email}' in the CCAddresses collection is not a valid email address".FormatWith(new { email }));
				}
			}

			foreach (string email in parameter.BccAddresses)
			{
				if (!RegularExpressionLibrary.IsValidEmail(email))
				{
					throw new ArgumentException("The value '{email}' in the BccAddresses collection is not a valid email address".FormatWith(new { email }));
				}
			}

			IUnitOfWork unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
			IRepository<EmailMessage> emailMessageRepository = unitOfWork.GetRepository<EmailMessage>();

			// The message is inserted before its addresses and attempt are attached, and all of
			// them are persisted together by the Save at the end.
			EmailMessage emailMessage = emailMessageRepository.Create();
			emailMessage.Body = parameter.Body;
			emailMessage.Subject = parameter.Subject;
			emailMessageRepository.Insert(emailMessage);

			foreach (string email in parameter.ToAddresses)
			{
				emailMessage.AddEmailMessageAddress(new EmailMessageAddress { EmailAddress = email, Type = EmailMessageAddressType.To });
			}

			emailMessage.AddEmailMessageAddress(new EmailMessageAddress { EmailAddress = parameter.FromAddress, Type = EmailMessageAddressType.From });

			foreach (string email in parameter.CCAddresses)
			{
                emailMessage.AddEmailMessageAddress(new EmailMessageAddress { EmailAddress = email, Type = EmailMessageAddressType.CC });
            }
			foreach (string email in parameter.BccAddresses)
			{
                emailMessage.AddEmailMessageAddress(new EmailMessageAddress { EmailAddress = email, Type = EmailMessageAddressType.Bcc });
			}
			foreach (string email in parameter.ReplyToAddresses)
			{
                emailMessage.AddEmailMessageAddress(new EmailMessageAddress { EmailAddress = email, Type = EmailMessageAddressType.ReplyTo });
            }

			// This first attempt gets a DeliveredDate only if SmtpClient succeeds. Otherwise it
			// keeps the error, and the queue retries the message an hour later.
			EmailMessageDeliveryAttempt currentDeliveryAttempt = new EmailMessageDeliveryAttempt();
			emailMessage.AddEmailMessageDeliveryAttempt(currentDeliveryAttempt);

			DoActualSend(emailMessage, currentDeliveryAttempt);
			unitOfWork.Save();
		}

        public virtual EmailList GetOrCreateEmailList(string name, string defaultSubject)
        {            
            IUnitOfWork unitOfWork = UnitOfWorkFactory.GetUnitOfWork();
            IRepository<EmailList> emailListRepository = unitOfWork.GetRepository<EmailList>();

            // Lists are matched on Name alone, so later callers get the stored Subject and not
            // their defaultSubject.
            EmailList emailList = emailListRepository.GetTable().FirstOrDefault(o => o.Name == name);

            if (emailList == null)
            {
                emailList = new EmailList
                {
                    Name = name,
                    Subject = defaultSubject
                };

                // The template shares the list's name and gets an empty ContentManager, which
                // GetHtmlTemplate fills from the default file on first send.
                emailList.EmailTemplate = new EmailTemplate { Name = name, ContentManager = new ContentManager() };

                // The ContentManager and the template are inserted before the list that references
                // them, and all three are saved at once.
                unitOfWork.GetRepository<ContentManager>().Insert(emailList.EmailTemplate.ContentManager);
                unitOfWork.GetRepository<EmailTemplate>().Insert(emailList.EmailTemplate);

                emailListRepository.Insert(emailList);

                unitOfWork.Save();
            }                       

            return emailList;
        }

        public virtual void SendEmailList(EmailList emailList, IList<string> toAddresses, ExpandoObject templateModel, string subject = null)
        {
            // Recipients are validated on the calling thread, so bad input throws here and not
            // inside the background task.
            foreach (string toAddress in toAddresses)
            {
                if (!RegularExpressionLibrary.IsValidEmail(toAddress))
                {
                    throw new ArgumentException("To address: " + toAddress + " is not a valid email address.");
                }
            }

            var parmater = new SendEmailParameter { ToAddresses = toAddresses };

            // The DefaultEmailAddress setting is used as the From address only when the list has
            // none of its own.
            string defaultEmailAddress = UnitOfWorkFactory.GetUnitOfWork().GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<string>("DefaultEmailAddress");
            parmater.FromAddress = string.IsNullOrWhiteSpace(emailList.FromAddress) ? defaultEmailAddress : emailList.FromAddress;
            parmater.Subject = String.IsNullOrWhiteSpace(subject) ? emailList.Subject : subject;

            // The template is resolved on the calling thread, so a missing default template file
            // throws to the caller.
            string htmlTemplate = GetHtmlTemplate(emailList);

            // Parsing and sending run on a separate task that nothing awaits, so exceptions thrown
            // there, such as a failed SendEmail validation, never reach this caller.
            Task.Factory.StartNew(() => { ParseAndSendEmail(htmlTemplate, templateModel, emailList.EmailTemplateName, parmater); });
        }

        public virtual void ParseAndSendEmail(string htmlTemplate, ExpandoObject templateModel, string emailTemplateName, SendEmailParameter sendEmailParamter)
        {
            // The rendered HTML becomes the body. ConvertEmailMessageToMailMessage later sees tags
            // like "<html" in it and marks the mail as HTML.
            sendEmailParamter.Body = ParseTemplate(htmlTemplate, templateModel, emailTemplateName);

            this.SendEmail(sendEmailParamter);
        }

        /// <summary>
        /// This wraps the single address in a one-item list and uses the list overload.
        /// </summary>
        public virtual void SendEmailList(EmailList emailList, string toAddress, ExpandoObject templateModel, string subject = null)
        {
            this.SendEmailList(emailList, new List<string> { toAddress }, templateModel, subject);
        }
        
        /// <summary>
        /// Subscribers are shared across lists and found by their email as natural key. An existing
        /// subscriber is reused instead of duplicated, and changes are saved on the caller's unit
        /// of work.
        /// </summary>
        public virtual void SubscribeEmailToList(Guid emailListId, string email, IUnitOfWork unitOfWork)
        {
            if (!RegularExpressionLibrary.IsValidEmail(email))
            {
                throw new ArgumentException("Email address: " + email + " is not a valid email address.");
            }

            EmailList emailList = unitOfWork.GetRepository<EmailList>().Get(emailListId);
            if (emailList == null)
            {
                throw new NotFoundException(typeof(EmailList), emailListId);
            }

            IRepository<EmailSubscriber> emailSubscriberRepository = unitOfWork.GetRepository<EmailSubscriber>();

            EmailSubscriber emailSubscriber = emailSubscriberRepository.GetByNaturalKey(email);
            if (emailSubscriber == null)
            {
                emailSubscriber = emailSubscriberRepository.Create();
                emailSubscriber.Email = email;
                emailSubscriberRepository.Insert(emailSubscriber);
            }

            emailList.AddEmailSubscriber(emailSubscriber);

            unitOfWork.Save();
        }

        public virtual void UnsubscribeEmailFromList(Guid emailListId, string email, IUnitOfWork unitOfWork)
        {
            // An unknown email returns quietly before the list is looked up, so a missing list
            // only throws when the subscriber exists.
            EmailSubscriber emailSubscriber = unitOfWork.GetRepository<EmailSubscriber>().GetByNaturalKey(email);
            if (emailSubscriber == null)
            {
                return;
            }

            EmailList emailList = unitOfWork.GetRepository<EmailList>().Get(emailListId);
            if (emailList == null)
            {
                throw new NotFoundException(typeof(EmailList), emailListId);
            }

            emailList.RemoveEmailSubscriber(emailSubscriber);
            unitOfWork.Save();
        }

        /// <summary>
        /// Failures do not propagate. The exception text goes into the attempt's ErrorMessage, and
        /// DeliveredDate stays empty so the queue can pick the message up again.
        /// </summary>
        protected virtual void DoActualSend(EmailMessage emailMessage, EmailMessageDeliveryAttempt currentDeliveryAttempt)
		{
			bool success = false;

			MailMessage mailMessage = this.ConvertEmailMessageToMailMessage(emailMessage);

            // When Email_TestEmailAddress is set, every To, CC and Bcc recipient is replaced by
            // that single address, while Reply-To is kept.
            string testAddress = UnitOfWorkFactory.GetUnitOfWork().GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<string>("Email_TestEmailAddress");

            if (!string.IsNullOrWhiteSpace(testAddress))
            {
                mailMessage.To.Clear();
                mailMessage.CC.Clear();
                mailMessage.Bcc.Clear();
                mailMessage.To.Add(testAddress);
            }

            try
            {
                SmtpClient smtpClient = new SmtpClient();
                smtpClient.Send(mailMessage);
                success = true;
            }
            catch (Exception ex)
            {
                currentDeliveryAttempt.ErrorMessage = ex.ToString();
                ApplicationLog.Error("EmailService.SendEmail", "There was a problem sending the email " + emailMessage.Id, ex);
            }

            if (success)
			{
				// The delivery time comes from DateTimeProvider, not the system clock, so the
				// queue's one-hour check compares against that stamp.
				currentDeliveryAttempt.DeliveredDate = DateTimeProvider.Current.Now;
			}
		}

		protected virtual MailMessage ConvertEmailMessageToMailMessage(EmailMessage emailMessage)
		{
			// The stored message must have exactly one From and at least one To, and every address
			// must pass IsValidEmail. This holds for rows read back by the queue as well as new
			// ones.
			if (!emailMessage.EmailMessageAddresses.Any(o => o.Type == EmailMessageAddressType.From))
			{
				throw new ArgumentException("There were not any EmailMessageAddresses with a From type.");
			}

			if (emailMessage.EmailMessageAddresses.Count(o => o.Type == EmailMessageAddressType.From) > 1)
			{
				throw new ArgumentException("There were multiple EmailMessageAddresses with a From type.");
			}

			if (!emailMessage.EmailMessageAddresses.Any(o => o.Type == EmailMessageAddressType.To))
			{
				throw new ArgumentException("There were not any EmailMessageAddresses with a To type.");
			}

			foreach (EmailMessageAddress emailMessageAddress in emailMessage.EmailMessageAddresses)
			{
				if (!RegularExpressionLibrary.IsValidEmail(emailMessageAddress.EmailAddress))
				{
					throw new ArgumentException("The value '{email}' on the EmailMessage with type {type} is not a valid email address".FormatWith(new { email = emailMessageAddress.EmailAddress, type = emailMessageAddress.Type }));
				}
			}
            
			MailMessage mailMessage = new MailMessage();
			mailMessage.Body = emailMessage.Body;
			mailMessage.Subject = emailMessage.Subject;
            
            // Contains is case-sensitive, so "<div>Hi</div>" makes an HTML body, while "Hello" or
            // "<DIV>Hi</DIV>" makes plain text.
            List<string> htmlTags = new List<string>{"<html", "<body", "<div", "<a"};            
            mailMessage.IsBodyHtml = htmlTags.Any(s => mailMessage.Body.Contains(s));

            mailMessage.From = new MailAddress(emailMessage.EmailMessageAddresses.FirstOrDefault( o => o.Type == EmailMessageAddressType.From).EmailAddress);

			foreach (EmailMessageAddress emailMessageAddress in emailMessage.EmailMessageAddresses.Where(o => o.Type == EmailMessageAddressType.To))
			{
				mailMessage.To.Add(emailMessageAddress.EmailAddress);
			}


            foreach (EmailMessageAddress emailMessageAddress in emailMessage.EmailMessageAddresses.Where(o => o.Type == EmailMessageAddressType.Bcc))
			{
				mailMessage.Bcc.Add(emailMessageAddress.EmailAddress);
			}

            foreach (EmailMessageAddress emailMessageAddress in emailMessage.EmailMessageAddresses.Where(o => o.Type == EmailMessageAddressType.CC))
			{
				mailMessage.CC.Add(emailMessageAddress.EmailAddress);
			}

            foreach (EmailMessageAddress emailMessageAddress in emailMessage.EmailMessageAddresses.Where(o => o.Type == EmailMessageAddressType.ReplyTo))
            {
                mailMessage.ReplyToList.Add(emailMessageAddress.EmailAddress);
            }

            return mailMessage;
		}

        protected virtual FileInfo GetTemplateFile(string name)
        {
            // Maps a list name to a site file. For example, "TellAFriend" becomes
            // /Views/DefaultEmails/TellAFriend.cshtml under the application root, and the file may
            // not exist.
            string path = HostingEnvironment.MapPath(string.Format("/Views/DefaultEmails/{0}.cshtml", name));

            return new FileInfo(path);
        }

        protected virtual string GetHtmlTemplate(EmailList emailList)
        {
            // The file is read only when the template has no content at all. After that, the
            // stored content is used even if the file changes.
            if (!emailList.EmailTemplate.ContentManager.Contents.Any())
            {
                IUnitOfWork unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

                // This builds revision 1, marked as submitted, approved and published now with no
                // users, in the default language and persona.
                Content content = new Content
                {
                    Revision = 1,
                    SubmittedForApprovalOn = DateTimeProvider.Current.Now,
                    PublishToProductionOn = DateTimeProvider.Current.Now,
                    CreatedByUser = null,
                    ApprovedOn = DateTimeProvider.Current.Now,
                    ApprovedByUser = null,
                    Language = unitOfWork.GetTypedRepository<ILanguageRepository>().GetDefaultLanguage(),
                    Persona = unitOfWork.GetTypedRepository<IPersonaRepository>().GetDefaultPersona()
                };

                // The default file is looked up by the list's Name, not by its template name.
                FileInfo htmlTemplate = this.GetTemplateFile(emailList.Name);

                if (!htmlTemplate.Exists)
                {
                    throw new ArgumentException(string.Format("The EmailList '{0}' had no approved emailTemplate and there was no default template found at {1}", emailList.Name, htmlTemplate.FullName));
                }

                using (StreamReader reader = htmlTemplate.OpenText())
                {
                    content.HtmlContent = reader.ReadToEnd();
                }

                emailList.EmailTemplate.ContentManager.AddContent(content);
            }


            // Returns the HTML of whatever the ContentManager reports as its current content.
            return emailList.EmailTemplate.ContentManager.CurrentContent.HtmlContent;
        }
    }
}
