/*
 * Two widgets for the mobile app only: a carousel container with timing settings, and slides whose
 * only permitted parent is that container. Each slide carries an image, an optional link, primary
 * and secondary text each with its own color, a justification, and an overlay toggle. Both types
 * override CssClass with a constant empty string, so it cannot be set per widget.
 */
using System.ComponentModel;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Content.Attributes;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Data.Entities;

namespace Jalnotec.ContentLibrary.Widgets
{
    [DisplayName("Carousel")]
    [ForMobileAppOnly]
    public class MobileCarousel : ContentWidget
    {
        [IntegerContentField(DisplayName = "Timer Speed (ms)", IsRequired = true)]
        public virtual int TimerSpeed
        {
            // The fallback is 10000 ms, which is 10 seconds.
            get => GetValue(nameof(TimerSpeed), 10000);
            set => SetValue(nameof(TimerSpeed), value);
        }

        [IntegerContentField(DisplayName = "Animation Speed (ms)", IsRequired = true)]
        public virtual int AnimationSpeed
        {
            // The fallback is 500 ms, which is half a second.
            get => GetValue(nameof(AnimationSpeed), 500);
            set => SetValue(nameof(AnimationSpeed), value);
        }

        /// <summary>
        /// Replaces the base member with a read-only constant empty string.
        /// </summary>
        public override string CssClass => string.Empty;
    }

    /// <summary>
    /// AllowedParents names MobileCarousel as the only parent type, and DisplayName gives editors
    /// the label Slide.
    /// </summary>
    [DisplayName("Slide")]
    [ForMobileAppOnly]
    [AllowedParents(typeof(MobileCarousel))]
    public class MobileCarouselSlide : ContentWidget
    {
        [FilePickerField(DisplayName = "Image", ResourceType = "ImageFiles", IsRequired = true)]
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

        [TextContentField]
        public virtual string PrimaryText
        {
            get => GetValue<string>(nameof(PrimaryText), string.Empty, FieldType.Literal);

            set => SetValue(nameof(PrimaryText), value, FieldType.Literal);
        }

        [ColorPickerContentField(DisplayName = "Text Color", IsRequired = true, Tooltip = "Enter the 6 digit hex value to define the color used for the primary text. (e.g. ffffff for white or 000000 for black)")]
        public virtual string PrimaryTextColor
        {
            // The fallback is ffffff, the same as SecondaryTextColor, so both lines share one
            // color until an editor changes one.
            get => GetValue(nameof(PrimaryTextColor), "ffffff", FieldType.Literal);
            set => SetValue(nameof(PrimaryTextColor), value, FieldType.Literal);
        }

        [TextContentField]
        public virtual string SecondaryText
        {
            get => GetValue<string>(nameof(SecondaryText), string.Empty, FieldType.Literal);

            set => SetValue(nameof(SecondaryText), value, FieldType.Literal);
        }

        [ColorPickerContentField(DisplayName = "Text Color", IsRequired = true, Tooltip = "Enter the 6 digit hex value to define the color used for the secondary text. (e.g. ffffff for white or 000000 for black)")]
        public virtual string SecondaryTextColor
        {
            get => GetValue(nameof(SecondaryTextColor), "ffffff", FieldType.Literal);
            set => SetValue(nameof(SecondaryTextColor), value, FieldType.Literal);
        }

        [DropDownContentField(new[] { "Left", "Center", "Right" }, IsRequired = true)]
        public virtual string TextJustification
        {
            // The fallback is Left, the first of the three drop-down options.
            get => GetValue(nameof(TextJustification), "Left");

            set => SetValue(nameof(TextJustification), value);
        }

        [CheckBoxContentField(DisplayName = "Apply Dark Overlay to Image")]
        public virtual bool ApplyDarkOverlayToImage
        {
            // Off unless an editor ticks it.
            get => GetValue(nameof(ApplyDarkOverlayToImage), false);
            set => SetValue(nameof(ApplyDarkOverlayToImage), value);
        }

        /// <summary>
        /// A constant empty string, as on the carousel container.
        /// </summary>
        public override string CssClass => string.Empty;
    }
}
