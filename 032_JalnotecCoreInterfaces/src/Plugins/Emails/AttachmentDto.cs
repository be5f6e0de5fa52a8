using System.IO;
using System.Net.Mail;

namespace Jalnotec.Core.Interfaces.Plugins.Emails
{
    /// <summary>
    /// A file to attach to an email sent through SendEmailListParameter.
    /// </summary>
    public class AttachmentDto : Attachment
    {
        public AttachmentDto(Stream contentStream, string name, string mediaType)
            : base(contentStream, name, mediaType)
        {
        }
    }
}
