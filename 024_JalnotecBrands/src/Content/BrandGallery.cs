/*
 * Content widget that shows a set of brand logos, either picked at random or chosen by the editor.
 * Its editable settings are stored through GetValue/SetValue, and each getter passes its own
 * default. The brands prepared for rendering travel in a per-request BrandGalleryDrop, not in
 * stored content.
 */
using System;
using System.Collections.Generic;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
    public class BrandGallery : ContentWidget
    {
        [TextContentField]
        public virtual string Title
        {
            get => this.GetValue("Title", string.Empty, FieldType.Contextual);
            set => this.SetValue("Title", value, FieldType.Contextual);
        }

        /// <summary>
        /// The mode chosen here decides which of the next two fields applies:
        /// NumberOfBrandsToDisplay for Random, Brands for SelectBrands. The default is Random.
        /// </summary>
        [RadioBoxContentField(typeof(BrandsToDisplayType), DisplayName = "Brands to display", Tooltip = "Brand logos can be picked at random on page load, or you can select specific brands to display.")]
        public virtual BrandsToDisplayType BrandsToDisplay
        {
            get => this.GetValue("BrandsToDisplay", BrandsToDisplayType.Random, FieldType.General);
            set => this.SetValue("BrandsToDisplay", value, FieldType.General);
        }

        /// <summary>
        /// Editors pick a count from 1 to 18. The default is 12.
        /// </summary>
        [DropDownContentField("1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18")]
        [ContentFieldDependency("BrandsToDisplay", new[] { "Random" }, true)]
        public virtual int NumberOfBrandsToDisplay
        {
            get => this.GetValue("NumberOfBrandsToDisplay", 12, FieldType.General);
            set => this.SetValue("NumberOfBrandsToDisplay", value, FieldType.General);
        }

        /// <summary>
        /// Brand ids are stored as Guids. When nothing is stored, each read returns a new empty
        /// list.
        /// </summary>
        [ListOfBrandsContentField(DisplayName = "Brands")]
        [ContentFieldDependency("BrandsToDisplay", new[] { "SelectBrands" }, true)]
        public virtual List<Guid> Brands
        {
            get => this.GetValue("Brands", new List<Guid>(), FieldType.General);
            set => this.SetValue("Brands", value, FieldType.General);
        }

        /// <summary>
        /// Held only for the current request and not saved with the widget's content.
        /// </summary>
        public virtual BrandGalleryDrop Drop
        {
            get => GetPerRequestValue<BrandGalleryDrop>("Drop");
            set => SetPerRequestValue("Drop", value);
        }

        /// <summary>
        /// The range is 1 to 6 and the default is 6. The tooltip suggests matching it to the brand
        /// count, for example 10 brands at 5 per row give two rows.
        /// </summary>
        [DropDownContentField("1", "2", "3", "4", "5", "6", Tooltip = "Up to 6 brands can display per row. This number should be adjusted based on the number of brands you choose to display. For example, if you display 10 brands you likely want 5 to display per row. Logos will also stack responsively for smaller screen sizes.")]
        public virtual int MaximumNumberOfBrandsPerRow
        {
            get => this.GetValue("MaximumNumberOfBrandsPerRow", 6, FieldType.General);
            set => this.SetValue("MaximumNumberOfBrandsPerRow", value, FieldType.General);
        }

        /// <summary>
        /// A required integer, default 100, used as a maximum logo height in pixels according to
        /// the tooltip.
        /// </summary>
        [IntegerContentField(IsRequired = true, Tooltip = "By default, images will scale to meet the width of the screen for the number of brands to display per row. The maximum height value can be used to scale brand logos to be smaller. Default value is 100 pixels.")]
        public virtual int MaximumBrandImageHeight
        {
            get => this.GetValue("MaximumBrandImageHeight", 100, FieldType.General);
            set => this.SetValue("MaximumBrandImageHeight", value, FieldType.General);
        }
    }
}
