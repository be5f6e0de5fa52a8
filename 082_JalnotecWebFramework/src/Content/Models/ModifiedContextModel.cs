/*
 * A content context that also carries modification state: approval submission, an exception,
 * placeholder flags, a key and a required flag. Equality stays that of the base context, so these
 * extra properties, the key included, are ignored.
 */
using System;

namespace Jalnotec.WebFramework.Content.Models
{
    public class ModifiedContextModel : ContentContextModel
    {
        public bool WasSubmittedForApproval { get; set; }

        public Exception Exception { get; set; }

        public bool IsPlaceholderForModifiedLayout { get; set; }

        public bool IsPlaceholderForModifiedSharedFields { get; set; }

        public int Key { get; set; }

        public bool IsRequired { get; set; }
    }
}
