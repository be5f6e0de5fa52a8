using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Net.Mail;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Plugins.Emails
{
    /// <summary>
    /// Most operations take an IUnitOfWork from the caller, so persistence joins the caller's unit
    /// of work.
    /// </summary>
    public interface IEmailService : IDependency
    {
        /// <summary>
        /// Persist and process email passed in SendEmailParameter. 
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="unitOfWork">The unit of work.</param>
        void SendEmail(SendEmailParameter parameter, IUnitOfWork unitOfWork);

        /// <summary>
        /// Preferred replacement for the obsolete SendEmailList overload, with all inputs wrapped
        /// in one parameter object.
        /// </summary>
        void SendEmailList(SendEmailListParameter sendEmailListParameter);

        /// <summary>
        /// Loads email templates from database and cache:
        /// 1. If a template matching the name is found in the website-specific database, this template will be used.
        /// 2. If a template matching the name is found in the global database for any website, this template will be used
        /// 3. File system based default templates will be used if neither of the above match.
        /// 
        /// If header of footer properties are not specified defauly values are used:
        /// <Properties>
        ///     <Header />
        ///     <Footer />    
        ///     <Page Style="width:800px; text-align:left;" />
        ///     <Content Style="background-color:white; margin: 10px; padding: 10px;" />
        ///     <Style>body { background-color: #EFEFEF;}</Style>
        /// </Properties>
        /// 
        /// <Content/> element must be present in the provided template
        /// </summary>
        /// <param name="template">Template to parse.</param>
        /// <param name="model">Model used to parse the template.</param>
        /// <returns>An HTML fragment that can be used as an email body.</returns>
        string ParseTemplate(string template, ExpandoObject model);

        /// <summary>
        /// This method is used to send email to an email list. This method will loop over all subscribed contacts of the current website (using current language) in the email list specified.
        /// A new primary/temp EmailMessageEntity is created for each recipient. Language and WebsiteId are used to properly format the email. 
        /// </summary>
        /// <param name="emailListId">The unique identifier for the email list.</param>
        /// <param name="toAddress">The "to address" for the email as plain text. If contains multiple addresses, they should be comma separated.</param>
        /// <param name="templateModel">The email template model.</param>
        /// <param name="subject">The email subject.</param>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="templateWebsiteId">The template website identifier. Provide the globalwebsite if you need to use a global email template.</param>
        /// <param name="attachments">The attachments for the email.</param>
        [Obsolete("Use SendEmailList(SendEmailListParameter) instead.")]
        void SendEmailList(Guid emailListId, string toAddress, ExpandoObject templateModel, string subject, IUnitOfWork unitOfWork, Guid? templateWebsiteId = null, IList<Attachment> attachments = null);

        /// <summary>
        /// Email lists are addressed by name here, but by Guid id in the obsolete SendEmailList
        /// overload.
        /// </summary>
        void SubscribeEmailToList(string emailListName, string email, IUnitOfWork unitOfWork);

        void UnsubscribeEmailFromList(string emailListName, string email, IUnitOfWork unitOfWork);

        /// <summary>
        /// Acts on every list the address belongs to, so no list name is needed.
        /// </summary>
        void UnsubscribeEmailFromAllLists(string email, IUnitOfWork unitOfWork);

        bool IsEmailSubscribedToList(string emailListName, string email, IUnitOfWork unitOfWork);

        /// <summary>
        /// Takes a set of message ids, so several stored messages can be resent in one call.
        /// </summary>
        void ResendEmailMessage(IEnumerable<Guid> emailMessageIds, IUnitOfWork unitOfWork);

        /// <summary>
        /// Processes queued messages inside the given unit of work.
        /// </summary>
        void ProcessEmailQueue(IUnitOfWork unitOfWork);
    }
}
