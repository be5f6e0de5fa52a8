/*
 * Declares a widget shown as "Lists" in the editor, with one title field that falls back to "My
 * Lists" when unset.
 */
using System.ComponentModel;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Widgets
{
    [DisplayName("Lists")]
    
    public class Wishlists : ContentWidget
    {
        [TextContentField]
        public virtual string Title
        {
            get { return this.GetValue("Title", "My Lists"); }
            set { this.SetValue("Title", value); }
        }
    }
}
