/*
 * A content widget with one editable literal field, Title, whose getter passes "Recent Invoices"
 * to GetValue as the fallback.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Data.Entities;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class InvoiceHistory : ContentWidget
    {
        [TextContentField]
        public virtual string Title
        {
            get => GetValue(nameof(Title), "Recent Invoices", FieldType.Literal);

            set => SetValue(nameof(Title), value, FieldType.Literal);
        }
    }
}
