/*
 * A widget that lists the child pages of a chosen root page, one page of results at a time.
 * ItemListPreparer reads RootPageName and DefaultPageSize and fills Drop for the current request.
 */
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Content.Attributes;
using Jalnotec.ContentLibrary.ContentFields;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class ItemList : ContentWidget
    {
        [SelectedPageContentField(DisplayName = "Root Page", IsRequired = true)]
        public virtual string RootPageName
        {
            get => GetValue<string>(nameof(RootPageName), string.Empty);
            set => SetValue(nameof(RootPageName), value);
        }

        [IntegerContentField]
        public virtual int DefaultPageSize
        {
            // ItemListPreparer uses this as the page-size fallback when the query string has none;
            // 5 is the fallback passed to GetValue.
            get => GetValue(nameof(DefaultPageSize), 5);
            set => SetValue(nameof(DefaultPageSize), value);
        }

        public virtual ItemListDrop Drop
        {
            get => GetPerRequestValue<ItemListDrop>(nameof(Drop));
            set => SetPerRequestValue(nameof(Drop), value);
        }
    }
}
