/*
 * Bundles the inputs of one email-list send into a single settable object.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Interfaces.Plugins.Emails
{
    /// <summary>
    /// The inputs of IEmailService.SendEmailList in one object.
    /// </summary>
    public class SendEmailListParameter
    {
        public Guid EmailListId { get; set; }

        /// <summary>
        /// Starts as an empty list, while Attachments has no initializer and stays null until set.
        /// </summary>
        public IList<string> ToAddresses { get; set; } = new List<string>();

        public ExpandoObject TemplateModel { get; set; }

        public string Subject { get; set; }

        public IUnitOfWork UnitOfWork { get; set; }

        public Guid? TemplateWebsiteId { get; set; }

        public IList<AttachmentDto> Attachments { get; set; }
    }
}
