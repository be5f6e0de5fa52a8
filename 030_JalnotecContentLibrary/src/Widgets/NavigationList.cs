/*
 * A widget holding a required root page name and a Drop used to render its navigation. Drop goes
 * through the per-request accessors, unlike RootPageName, which uses GetValue and SetValue.
 */
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Content.Attributes;
using Jalnotec.ContentLibrary.ContentFields;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class NavigationList : ContentWidget
    {
        [SelectedPageContentField(DisplayName = "Root Page", IsRequired = true)]
        public virtual string RootPageName
        {
            get => GetValue<string>(nameof(RootPageName), string.Empty);
            set => SetValue(nameof(RootPageName), value);
        }

        public virtual NavigationListDrop Drop
        {
            get => GetPerRequestValue<NavigationListDrop>(nameof(Drop));
            set => SetPerRequestValue(nameof(Drop), value);
        }
    }
}
