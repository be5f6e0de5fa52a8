using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    /// <summary>
    /// This type represents a general content page that is displayed in a footer region.
    /// </summary>
    [AllowedParents]
    public class Footer : AbstractPage, ICreatableContent
    {
        /// <summary>
        /// Gets or sets the css.
        /// </summary>
        [TextAreaContentField(DisplayName = "CSS", SortOrder = 130)]
        public virtual string Css
        {
            get
            {
                // When unset, an empty style block is returned rather than null or empty.
                return this.GetValue(nameof(this.Css), "<style></style>");
            }

            set
            {
                this.SetValue(nameof(this.Css), value);
            }
        }

        /// <summary>
        /// Gets or sets the script.
        /// </summary>
        [TextAreaContentField(DisplayName = "JavaScript", SortOrder = 131)]
        public virtual string JavaScript
        {
            get
            {
                // When unset, an empty script block is returned.
                return this.GetValue(nameof(this.JavaScript), "<script></script>");
            }

            set
            {
                this.SetValue(nameof(this.JavaScript), value);
            }
        }
    }
}
