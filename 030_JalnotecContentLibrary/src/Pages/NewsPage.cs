/*
 * A content page for a news article that adds an author, an optional publish date with time, and a
 * required rich-text body. Each property reads and writes through the base value store under its
 * own name. SortOrder places these fields at 34, 38 and 50 among the page's fields.
 */
using System;
using Jalnotec.ContentLibrary.ContentFields;

namespace Jalnotec.ContentLibrary.Pages {
    public class NewsPage : ContentPage {
        [TextContentField(SortOrder = 34)]
        public virtual string Author {
            get => GetValue<string>();
            set => SetValue(nameof(Author), value);
        }

        [DatePickerField(SortOrder = 38, IncludeTimePicker = true)]
        public virtual DateTimeOffset? PublishDate {
            get => GetValue<DateTimeOffset?>();
            set => SetValue(nameof(PublishDate), value);
        }

        [RichTextContentField(SortOrder = 50, IsRequired = true)]
        public virtual string NewsContents {
            get => GetValue<string>();
            set => SetValue(nameof(NewsContents), value);
        }
    }
}
