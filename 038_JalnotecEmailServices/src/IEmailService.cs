/*
 * Declares the email operations: direct sending, queue retries, named email lists with Razor
 * templates, and list subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;


namespace Jalnotec.Email.Services
{
	public interface IEmailService : IDependency
	{
	    /// <summary>
	    /// Sends the parameter's email model to the friend's address through the "TellAFriend"
	    /// list.
	    /// </summary>
	    TellAFriendResult TellAFriend(TellAFriendParameter parameter);

        /// <summary>
        /// Retries unsent messages whose last attempt is more than an hour old.
        /// </summary>
        void ProcessEmailQueue();
	    
        /// <summary>
        /// Sends an email.
        /// </summary>
        void SendEmail(SendEmailParameter parameter);
        
        /// <summary>
        /// Gets an EmailList by name.
        /// If not found a new EmailList with the default Subject will be created.
        /// </summary>
        EmailList GetOrCreateEmailList(string name, string defaultSubject);

        /// <summary>
        /// Sends an email to a list of email addresses using
        /// the body content of an EmailList object.
        /// The subsject is optional and overwrites the default subject of the EmailList.
        /// </summary>
        void SendEmailList(EmailList emailList, IList<string> toAddresses, ExpandoObject templateModel, string subject = null);

        /// <summary>
        /// Single-recipient form of the list overload, with the same subject rule.
        /// </summary>
        void SendEmailList(EmailList emailList, string toAddress, ExpandoObject templateModel, string subject = null);        

        /// <summary>
        /// Adds the address to the list, creating the subscriber if it is new, and saves through
        /// the supplied unit of work.
        /// </summary>
        void SubscribeEmailToList(Guid emailListId, string email, IUnitOfWork unitOfWork);

        /// <summary>
        /// Removes the address from the list and does nothing when the address is unknown.
        /// </summary>
        void UnsubscribeEmailFromList(Guid emailListId, string email, IUnitOfWork unitOfWork);
    }
}
