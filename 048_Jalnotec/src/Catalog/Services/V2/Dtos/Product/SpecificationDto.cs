#nullable disable
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
  using System;
  using System.Collections.Generic;
  using Jalnotec.Core.Interfaces.Localization;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Data.Entities;

  /// <summary>This class represents the properties and methods of a Specification DTO.</summary>
  public class SpecificationDto
  {
    /// <summary>Gets or sets the id.</summary>
    /// <value>The id.</value>
    public Guid Id { get; set; }

    /// <summary>Gets or sets the name.</summary>
    /// <value>The name.</value>
    public string Name { get; set; }

    /// <summary>Gets or sets the name display.</summary>
    /// <value>The name display.</value>
    public string NameDisplay { get; set; }

    /// <summary>Gets or sets the description.</summary>
    /// <value>The description.</value>
    public string Description { get; set; }

    /// <summary>Gets or sets the value.</summary>
    /// <value>The value.</value>
    public string Value { get; set; }

    /// <summary>Gets or sets the HTML content.</summary>
    /// <value>The HTML content.</value>
    public string HtmlContent { get; set; }

    /// <summary>Gets or sets the sort order.</summary>
    /// <value>The sort order.</value>
    public decimal SortOrder { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.SpecificationDto" /> class.
    /// </summary>
    protected SpecificationDto()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.SpecificationDto" /> class.
    /// </summary>
    /// <param name="specification">Specification object value.</param>
    /// <param name="specificationContents">Specification contents collection value.</param>
    /// <param name="translationLocalizer">Translation Localizer object value.</param>
    /// <param name="htmlContentProvider">Html Content provider object value.</param>
    public SpecificationDto(
      Specification specification,
      ICollection<Content> specificationContents,
      ITranslationLocalizer translationLocalizer,
      IHtmlContentProvider htmlContentProvider)
    {
      this.Id = specification.Id;
      this.Name = specification.Name;
      // Name keeps the raw key, and NameDisplay and Description are the label translations.
      this.NameDisplay = translationLocalizer.TranslateLabel(specification.Name);
      this.Description = translationLocalizer.TranslateLabel(specification.Description);
      // HTML is rendered only when the specification has a content manager id and a contents
      // collection was given. Otherwise it is an empty string, never null. The ContentManager
      // built here exists only to pass the id and contents to the provider.
      this.HtmlContent = specification.ContentManagerId.HasValue && specificationContents != null ? htmlContentProvider.GetHtmlContent(new ContentManager {
        Id = specification.ContentManagerId.Value,
        Contents = specificationContents
      }) : string.Empty;
      this.Value = specification.Value;
      this.SortOrder = specification.SortOrder;
    }
  }
}
