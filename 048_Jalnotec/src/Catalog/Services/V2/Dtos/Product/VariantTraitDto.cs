#nullable disable
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Jalnotec.Core.Interfaces.EnumTypes;
  using Jalnotec.Core.Interfaces.Localization;
  using Jalnotec.Data.Entities;
  using Jalnotec.Public.Core.Extensions;

  /// <summary>This class represents the properties and methods of a Variant Trait DTO.</summary>
  public class VariantTraitDto
  {
    /// <summary>Gets or sets the column id.</summary>
    /// <value>The column id.</value>
    public Guid Id { get; set; }

    /// <summary>Gets or sets the name of the column.</summary>
    /// <remarks>This value can be localized in the TranslationDictionarySource.StyleTrait translation dictionary.</remarks>
    /// <value>The name of the column.</value>
    public string Name { get; set; }

    /// <summary>Gets or sets the name display.</summary>
    /// <value>The name display.</value>
    public string NameDisplay { get; set; }

    /// <summary>
    /// Gets or sets the unselected value of the column.
    /// </summary>
    /// <value> The unselectedvalue of the column.</value>
    public string UnselectedValue { get; set; }

    /// <summary>Gets or sets the display type to use for visualizing the variant trait.</summary>
    /// <value> The display type to use for visualizing the variant trait.</value>
    public string DisplayType { get; set; }

    /// <summary>Gets or sets the number of swatches visible.</summary>
    /// <value>The number of swatches visible.</value>
    public int NumberOfSwatchesVisible { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [display text with swatch].
    /// </summary>
    /// <value>
    /// <c>true</c> if [display text with swatch]; otherwise, <c>false</c>.</value>
    public bool DisplayTextWithSwatch { get; set; }

    /// <summary>Gets or sets the sort order value of the column.</summary>
    /// <value> The sort order value of the column.</value>
    public int SortOrder { get; set; }

    /// <summary>Gets or sets the column values.</summary>
    /// <value>The column values.</value>
    public ICollection<TraitValueDto> ProductTraitValues { get; set; }

    /// <summary>Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.VariantTraitDto" /> class.</summary>
    protected VariantTraitDto()
    {
    }

    /// <summary>Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.VariantTraitDto" /> class.</summary>
    /// <param name="variantTrait">Variant trait object value.</param>
    /// <param name="traitValues">Trait values object value.</param>
    /// <param name="translationLocalizer">Translation Localizer object value.</param>
    [Obsolete]
    public VariantTraitDto(StyleTrait variantTrait, IEnumerable<StyleTraitValue> traitValues, ITranslationLocalizer translationLocalizer)
      : this(variantTrait, traitValues, translationLocalizer, (IDictionary<Guid, ICollection<TranslationProperty>>) null)
    {
    }

    /// <summary>Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.VariantTraitDto" /> class.</summary>
    /// <param name="variantTrait">Variant trait object value.</param>
    /// <param name="traitValues">Trait values object value.</param>
    /// <param name="translationLocalizer">Translation Localizer object value.</param>
    /// <param name="translationProperties">Translation Properties object value.</param>
    public VariantTraitDto(StyleTrait variantTrait, IEnumerable<StyleTraitValue> traitValues, ITranslationLocalizer translationLocalizer, IDictionary<Guid, ICollection<TranslationProperty>> translationProperties)
    {
      // Name keeps the raw key. NameDisplay and UnselectedValue are translated through the style
      // trait dictionary.
      this.Id = variantTrait.Id;
      this.Name = variantTrait.Name;
      this.NameDisplay = translationLocalizer.Translate(TranslationDictionarySource.StyleTrait, variantTrait.Name);
      this.UnselectedValue = translationLocalizer.Translate(TranslationDictionarySource.StyleTrait, variantTrait.UnselectedValue);
      this.DisplayType = variantTrait.DisplayType;
      this.NumberOfSwatchesVisible = variantTrait.NumberOfSwatchesVisible;
      this.DisplayTextWithSwatch = variantTrait.DisplayTextWithSwatch;
      this.SortOrder = variantTrait.SortOrder;
      // Each value's translations are looked up by its own id. A null value list gives an empty
      // array. The obsolete constructor passes a null dictionary, which NullableGetValueOrDefault
      // is relied on to accept.
      this.ProductTraitValues = traitValues?.Select(o => new TraitValueDto(o, translationLocalizer, translationProperties.NullableGetValueOrDefault(o.Id))).ToArray() ?? Array.Empty<TraitValueDto>();
    }
  }
}
