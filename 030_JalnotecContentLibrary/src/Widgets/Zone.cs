/*
 * Declares a zone widget that AllowedParents limits to template pages, with a required name stored
 * as a Core field and a flag for whether a template is being shown.
 */
using System.ComponentModel;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Widgets
{
    [DisplayName("Template - Zone")]
    [AllowedParents(typeof(TemplatePage))]
    
    public class Zone : ContentWidget
    {
        [TextContentField(SortOrder = 0, IsRequired = true, DisplayName = "Name")]
        public virtual string ZoneName
        {
            get { return this.GetValue("ZoneName", string.Empty, fieldType: FieldType.Core); }
            set { this.SetValue("ZoneName", value, fieldType: FieldType.Core); }
        }
        
        /// <summary>
        /// True only when the current page is a TemplatePage. A null page context or any other page
        /// type gives false instead of throwing.
        /// </summary>
        public virtual bool DisplayingTemplate => (PageContext.Current?.Page as TemplatePage) != null;
    }
}
