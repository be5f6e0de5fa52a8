/*
 * A link list container for the mobile app only, laid out as a grid or a list, together with its
 * action items, whose only permitted parent is the container. An action takes its type from a
 * dedicated drop-down field. When that type is Custom, the Text and Url fields depend on it and
 * MobileLinkListActionValidator requires both. Like the other mobile widgets, both types override
 * CssClass with an empty string.
 */
using System.ComponentModel;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Data.Entities;

namespace Jalnotec.ContentLibrary.Widgets
{
    [DisplayName("Link List")]
    [ForMobileAppOnly]
    public class MobileLinkList : ContentWidget
    {
        [DropDownContentField(new[] { "Grid", "List" }, IsRequired = true)]
        public virtual string Layout
        {
            // The fallback is Grid, one of the two drop-down options.
            get => GetValue(nameof(Layout), "Grid");
            set => SetValue(nameof(Layout), value);
        }

        public override string CssClass => string.Empty;
    }

    [DisplayName("Action")]
    [ForMobileAppOnly]
    [AllowedParents(typeof(MobileLinkList))]
    public class MobileLinkListAction : ContentWidget
    {
        /// <summary>
        /// The empty fallback makes IsCustom false.
        /// </summary>
        [MobileLinkListActionDropDownContentField(IsRequired = true)]
        public virtual string Type { get => GetValue(nameof(Type), string.Empty, FieldType.Literal); set => SetValue(nameof(Type), value, FieldType.Literal); }

        [FilePickerField]
        public virtual string Icon
        {
            get => GetValue<string>(nameof(Icon), string.Empty);

            set => SetValue(nameof(Icon), value);
        }

        [TextContentField]
        [ContentFieldDependency("Type", "Custom", true)]
        public virtual string Text
        {
            get => GetValue<string>(nameof(Text), string.Empty, FieldType.Literal);

            set => SetValue(nameof(Text), value, FieldType.Literal);
        }

        [TextContentField]
        [ContentFieldDependency("Type", "Custom", true)]
        public virtual string Url
        {
            get => GetValue<string>(nameof(Url), string.Empty, FieldType.Literal);

            set => SetValue(nameof(Url), value, FieldType.Literal);
        }

        public override string CssClass => string.Empty;

        public bool IsCustom
        {
            // string.Equals is ordinal and case-sensitive, so only exactly Custom counts, matching
            // the validator's condition.
            get { return Type.Equals("Custom"); }
        }
    }
}
