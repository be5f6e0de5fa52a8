/*
 * A search history widget for the mobile app only, showing recent searches under a required
 * literal title. How many searches to show is stored as an integer, and
 * MobileSearchHistoryValidator rejects values outside the range shown in the field's label.
 */
using System.ComponentModel;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Content.Attributes;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Data.Entities;

namespace Jalnotec.ContentLibrary.Widgets
{
    [DisplayName("Search History")]
    [ForMobileAppOnly]
    public class MobileSearchHistory : ContentWidget
    {
        [TextContentField(DisplayName = "Title", IsRequired = true)]
        public virtual string Title
        {
            get => GetValue<string>(nameof(Title), string.Empty, FieldType.Literal);

            set => SetValue(nameof(Title), value, FieldType.Literal);
        }

        // Range 1 - 10
        [IntegerContentField(DisplayName = "# of Previous Searches: 1-10", IsRequired = true)]
        public virtual int NumberOfPreviousSearches
        {
            // The fallback of 5 lies inside the range the validator accepts.
            get => GetValue(nameof(NumberOfPreviousSearches), 5);
            set => SetValue(nameof(NumberOfPreviousSearches), value);
        }

        public override string CssClass => string.Empty;
    }
}
