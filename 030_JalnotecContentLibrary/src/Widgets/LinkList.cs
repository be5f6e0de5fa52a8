/*
 * A widget that shows editor-chosen pages as a horizontal or vertical list of links. Pages holds
 * the chosen ids, and LinkListPreparer resolves them per request into the Drop used for rendering.
 */
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Content.Attributes;
using Jalnotec.Common.Extensions;
using Jalnotec.ContentLibrary.ContentFields;
using System.Collections.Generic;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class LinkList : ContentWidget
    {
        [DropDownContentField(new[] { "Horizontal", "Vertical" }, IsRequired = true)]
        public virtual string Direction
        {
            get => GetValue<string>(nameof(Direction), string.Empty);
            set => SetValue(nameof(Direction), value);
        }

        /// <summary>
        /// Any value other than horizontal, in any letter case, gives the vertical class; this
        /// includes the empty fallback.
        /// </summary>
        public virtual string DirectionCssClass => Direction.EqualsIgnoreCase("horizontal")
            ? "list-horizontal"
            : "list-vertical";

        [ListOfPagesContentField(DisplayName = "Pages", IsRequired = true)]
        public virtual List<int> Pages
        {
            get => GetValue(
                nameof(Pages),
                new List<int>());

            set => SetValue(
                nameof(Pages),
                value);
        }

        public virtual LinkListDrop Drop
        {
            // Read through the per-request accessors rather than GetValue;
            // LinkListPreparer.Prepare assigns it.
            get => GetPerRequestValue<LinkListDrop>(nameof(Drop));

            set => SetPerRequestValue(
                nameof(Drop),
                value);
        }
    }
}
