/*
 * Mutable bag of everything needed to send one e-mail: addresses, subject, body, attachments, an
 * optional website id and extra name/value data.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Mail;

namespace Jalnotec.Core.Interfaces.Plugins.Emails
{
    public class SendEmailParameter
    {
        /// <summary>
        /// The address lists start empty, so callers can Add without a null check.
        /// </summary>
        public IList<string> ToAddresses { get; set; } = new List<string>();

        public string Body { get; set; }

        public string Subject { get; set; }

        public string FromAddress { get; set; }

        public IList<string> BccAddresses { get; set; } = new List<string>();

        public IList<string> CCAddresses { get; set; } = new List<string>();

        public IList<string> ReplyToAddresses { get; set; } = new List<string>();

        /// <summary>
        /// Not initialised, so it is null until a caller assigns a list.
        /// </summary>
        public IList<Attachment> Attachments { get; set; }

        public Guid? WebsiteId { get; set; }

        /// <summary>
        /// Starts as an empty NameValueCollection for free-form extra values.
        /// </summary>
        public NameValueCollection ExtendedProperties { get; set; } = new NameValueCollection();
    }
}
