#nullable disable
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
  using System;
  using System.Collections.Generic;
  using Jalnotec.Catalog.Services.V2.Utilities;
  using Jalnotec.Core.Interfaces.EnumTypes;
  using Jalnotec.Core.Interfaces.Localization;
  using Jalnotec.Data.Entities;

  /// <summary>This class represents the properties and methods of a Trait Value DTO.</summary>
  public class TraitValueDto
  {
    /// <summary>Gets or sets the id.</summary>
    /// <value>The id.</value>
    public Guid Id { get; set; }

    /// <summary>Gets or sets the value.</summary>
    /// <value>The value.</value>
    public string Value { get; set; }

    /// <summary>Gets or sets the value display.</summary>
    /// <value>The value display.</value>
    public string ValueDisplay { get; set; }

    /// <summary>Gets or sets the sort order value of the column.</summary>
    /// <value>The sort order value of the column.</value>
    public int SortOrder { get; set; }

    /// <summary>Gets or sets a value indicating whether this is the default value for the column.</summary>
    /// <value>Indicates whether this is the default value for the column.</value>
    public bool IsDefault { get; set; }

    /// <summary>
    /// Gets or sets the swatch type to use for visualizing the variant trait value.
    /// </summary>
    /// <value>The swatch type to use for visualizing the variant trait value.</value>
    public string SwatchType { get; set; }

    /// <summary>Gets or sets the swatch image value.</summary>
    /// <value>The swatch image value.</value>
    public string SwatchImageValue { get; set; }

    /// <summary>Gets or sets the swatch color value.</summary>
    /// <value>The swatch color value.</value>
    public string SwatchColorValue { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.TraitValueDto" /> class.
    /// </summary>
    protected TraitValueDto()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.TraitValueDto" /> class.
    /// </summary>
    /// <param name="styleTraitValue">Style Trait Value object value.</param>
    /// <param name="translationLocalizer">Translation Localizer object value.</param>
    [Obsolete]
    public TraitValueDto(StyleTraitValue styleTraitValue, ITranslationLocalizer translationLocalizer)
      : this(styleTraitValue, translationLocalizer, (ICollection<TranslationProperty>) null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.TraitValueDto" /> class.
    /// </summary>
    /// <param name="styleTraitValue">Style Trait Value object value.</param>
    /// <param name="translationLocalizer">Translation Localizer object value.</param>
    /// <param name="translationProperties">Translation Properties collection value.</param>
    public TraitValueDto(StyleTraitValue styleTraitValue, ITranslationLocalizer translationLocalizer, ICollection<TranslationProperty> translationProperties)
    {
      this.Id = styleTraitValue.Id;
      this.Value = styleTraitValue.Value;
      // ValueDisplay comes from the style trait value dictionary, and Value keeps the raw text.
      this.ValueDisplay = translationLocalizer.Translate(TranslationDictionarySource.StyleTraitValue, styleTraitValue.Value);
      this.IsDefault = styleTraitValue.IsDefault;
      this.SortOrder = styleTraitValue.SortOrder;
      this.SwatchType = styleTraitValue.SwatchType;
      // Only the swatch image is translated per value. A null result becomes an empty string,
      // while SwatchColorValue is copied untranslated and can be null.
      this.SwatchImageValue = GetProductDataUtilities.GetTranslation(translationProperties, styleTraitValue, (o => o.SwatchImageValue)) ?? string.Empty;
      this.SwatchColorValue = styleTraitValue.SwatchColorValue;
    }
  }
}
