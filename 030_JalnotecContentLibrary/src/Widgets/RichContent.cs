/*
 * Declares a widget with a required rich-text body, empty when unset, and a display-inline
 * checkbox stored as a Core field that defaults to false.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class RichContent : ContentWidget
    {
        [RichTextContentField(IsRequired = true)]
        public virtual string Body
        {
            get { return this.GetValue<string>("Body", string.Empty); }
            set { this.SetValue("Body", value); }
        }

        [CheckBoxContentField]
        public virtual bool DisplayInline
        {
            get { return this.GetValue("DisplayInline", false, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("DisplayInline", value, fieldType: Data.Entities.FieldType.Core); }
        }
    }
}
