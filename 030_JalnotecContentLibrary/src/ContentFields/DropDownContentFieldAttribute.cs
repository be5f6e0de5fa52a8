/*
 * Property attribute for the DropDown template, whose choices are held as key/value pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DropDownContentFieldAttribute : ContentFieldAttribute
    {
        public virtual KeyValuePair<string, string>[] Options { get; set; }

        /// <summary>
        /// Internal and sets only the template, leaving Options null for a subclass such as the
        /// enum drop-down to fill.
        /// </summary>
        internal DropDownContentFieldAttribute() : base()
        {
            this.Template = "DropDown";
        }

        /// <summary>
        /// Uses each value as both key and label, e.g. ("Small", "Large") gives [Small=Small,
        /// Large=Large]; order and duplicates are kept as given.
        /// </summary>
        public DropDownContentFieldAttribute(params string[] possibleValues) : this()
        {
            this.Options = possibleValues.Select(o => new KeyValuePair<string, string>(o, o)).ToArray();
        }
    }
}
