/*
 * A widget that links to one chosen content page, stored by name, with an optional image. The page
 * is looked up through the current PageContext's content helper on first use and cached in a
 * field. The title and URL read that cache. LinkedContentExists does a second lookup by the page's
 * content key to decide whether the link should show.
 */
using System.Diagnostics.CodeAnalysis;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class ItemLink : ContentWidget
    {
        [SelectedPageContentField(DisplayName = "Linked Content", IsRequired = true)]
        public virtual string LinkedContentName
        {
            get => GetValue<string>(nameof(LinkedContentName), string.Empty);
            set => SetValue(nameof(LinkedContentName), value);
        }

        [FilePickerField(ResourceType = "ImageFiles")]
        public virtual string ImageUrl
        {
            get => GetValue<string>(nameof(ImageUrl), string.Empty, FieldType.Literal);

            set => SetValue(nameof(ImageUrl), value, FieldType.Literal);
        }

        /// <summary>
        /// ??= keeps a page once one is found; a null result is not stored, so every access repeats
        /// the lookup until one succeeds.
        /// </summary>
        protected AbstractPage LinkedContent => linkedContent ??= GetLinkedContent();

        [SuppressMessage("ReSharper", "SwitchStatementMissingSomeEnumCasesNoDefault", Justification = "Not necessary.")]
        private AbstractPage GetLinkedContent()
        {
            var contentItemResult = PageContext.Current.ContentHelper.GetPage<AbstractPage>(LinkedContentName, false);

            return contentItemResult.Page;
        }

        /// <summary>
        /// Null when the named page was not found.
        /// </summary>
        public string LinkedContentTitle => LinkedContent?.Title;

        public string LinkedContentUrl => PageContext.Current.GenerateUrl(LinkedContent);

        public bool LinkedContentExists
        {
            get
            {
                if (LinkedContent == null)
                {
                    return false;
                }

                // Re-fetches by ContentKey so that retraction and the result's DisplayLink flag
                // decide the answer, not just whether the page exists.
                var contentResult = PageContext.Current.ContentHelper.GetPage(LinkedContent.ContentKey, false);

                return contentResult?.Page != null && !contentResult.Page.IsRetracted && contentResult.DisplayLink;
            }
        }

        /// <summary>
        /// Backing cache for LinkedContent, held for the life of this widget instance.
        /// </summary>
        private AbstractPage linkedContent;
    }
}
