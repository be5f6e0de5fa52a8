/*
 * An image widget whose fields are the image file, alt text, link, width and height. Each field is
 * read and written by name as a literal value. Derived properties turn the size values into inline
 * CSS fragments and the link into a flag, so a template can use them without checking for unset
 * values.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Data.Entities;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class Image : ContentWidget
    {
        [TextContentField]
        public virtual string AltText
        {
            get => GetValue<string>(nameof(AltText), string.Empty, FieldType.Literal);

            set => SetValue(nameof(AltText), value, FieldType.Literal);
        }

        [TextContentField(SortOrder = 110)]
        public virtual int? Height
        {
            get => GetValue<int?>(nameof(Height), null, FieldType.Literal);

            set => SetValue(nameof(Height), value, FieldType.Literal);
        }

        /// <summary>
        /// Gives an empty string when Height is unset; otherwise, for example, 200 becomes "height:
        /// 200px;".
        /// </summary>
        public virtual string HeightStyleDeclaration => !Height.HasValue
            ? string.Empty
            : $"height: {Height}px;";

        [FilePickerField(SortOrder = 10, ResourceType = "ImageFiles", IsRequired = true)]
        public virtual string ImageUrl
        {
            get => GetValue<string>(nameof(ImageUrl), string.Empty, FieldType.Literal);

            set => SetValue(nameof(ImageUrl), value, FieldType.Literal);
        }

        [TextContentField]
        public virtual string Link
        {
            get => GetValue<string>(nameof(Link), string.Empty, FieldType.Literal);

            set => SetValue(nameof(Link), value, FieldType.Literal);
        }

        /// <summary>
        /// True only when Link is not blank by the IsBlank extension.
        /// </summary>
        public virtual bool IsLinkProvided => !Link.IsBlank();

        [TextContentField(SortOrder = 109)]
        public virtual int? Width
        {
            get => GetValue<int?>(nameof(Width), null, FieldType.Literal);

            set => SetValue(nameof(Width), value, FieldType.Literal);
        }

        /// <summary>
        /// Follows the same pattern as HeightStyleDeclaration: unset gives an empty string, and 300
        /// gives "width: 300px;".
        /// </summary>
        public virtual string WidthStyleDeclaration => !Width.HasValue
            ? string.Empty
            : $"width: {Width}px;";
    }
}
