/*
 * Copies a badge entity into a data transfer object. Three text fields, Name, DisplayText and
 * ImageAltText, are resolved through GetProductDataUtilities.GetTranslation. The others, including
 * style, colour codes, image paths, text sizes and placements, are copied as stored strings or
 * numbers. The one-argument constructor chains to the two-argument one with no translation
 * properties, so both paths set the same fields.
 */
using System;
using Jalnotec.Catalog.Services.V2.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
	public class BadgeDto
	{
		public BadgeDto()
		{
		}

		/// <summary>
		/// Supplies null as the translation properties and lets the two-argument constructor do all
		/// the copying.
		/// </summary>
		public BadgeDto(Badge badge) 
			: this(badge, null)
		{
		}

		public BadgeDto(Badge badge, System.Collections.Generic.IEnumerable<TranslationProperty> translationProperties)
		{
			this.Id = badge.Id;
			// The selector names which badge property to translate. The same translationProperties
			// sequence is passed for Name, DisplayText and ImageAltText, so all three come from
			// one set of translations.
			this.Name = GetProductDataUtilities.GetTranslation(translationProperties, badge, o => o.Name);
			this.TagName = badge.TagName;
			this.BadgeStyle = badge.BadgeStyle;
			this.SortOrder = badge.SortOrder;
			this.BadgeType = badge.BadgeType;
			this.DisplayOnProductImages = badge.DisplayOnProductImages;
			this.DisplayOnBadgeWidget = badge.DisplayOnBadgeWidget;
			this.DisplayText = GetProductDataUtilities.GetTranslation(translationProperties, badge, o => o.DisplayText);
			this.TextColorHexCode = badge.TextColorHexCode;
			this.BadgeColorHexCode = badge.BadgeColorHexCode;
			this.LargeImageBadgePath = badge.LargeImageBadgePath;
			this.LargeImageTextSize = badge.LargeImageTextSize;
			this.LargeImagePlacement = badge.LargeImagePlacement;
			this.OtherImageBadgePath = badge.OtherImageBadgePath;
			this.OtherImageTextSize = badge.OtherImageTextSize;
			this.OtherImagePlacement = badge.OtherImagePlacement;
			this.ImageAltText = GetProductDataUtilities.GetTranslation(translationProperties, badge, o => o.ImageAltText);
			this.DetailWidgetBadgeSize = badge.DetailWidgetBadgeSize;
		}

		public Guid Id { get; set; }
		
		public string Name { get; set; }
		
		public string TagName { get; set; }

		public string BadgeStyle { get; set; }
		
		public int SortOrder { get; set; }

		public string BadgeType { get; set; }
		
		public bool DisplayOnProductImages { get; set; }
		
		public bool DisplayOnBadgeWidget { get; set; }
		
		public string DisplayText { get; set; }
		
		public string TextColorHexCode { get; set; }
		
		public string BadgeColorHexCode { get; set; }

		public string LargeImageBadgePath { get; set; }

		public string LargeImageTextSize { get; set; }

		public string LargeImagePlacement { get; set; }

		public string OtherImageBadgePath { get; set; }

		public string OtherImageTextSize { get; set; }

		public string OtherImagePlacement { get; set; }

		public string ImageAltText { get; set; }
		
		public string DetailWidgetBadgeSize { get; set; }
	}
}
