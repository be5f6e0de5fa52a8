/*
 * Bundles what a share-by-email request needs: the recipient, subject, entity name, attachments, a
 * dynamic email model and the site context. It only holds data and adds nothing to ParameterBase's
 * behaviour.
 */
using System.Collections.Generic;
using System.Dynamic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Services;

namespace Jalnotec.Email.Services.Parameters
{
    public class ShareEntityParameter : ParameterBase
    {
        public string EmailTo { get; set; }

        public string Subject { get; set; }

        public string EntityName { get; set; }

        public IList<AttachmentDto> Attachments { get; set; }

        public ExpandoObject EmailModel { get; set; }

        public ISiteContext SiteContext { get; set; }
    }
}
