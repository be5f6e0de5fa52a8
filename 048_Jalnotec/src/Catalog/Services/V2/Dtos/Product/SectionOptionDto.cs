#nullable disable
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
  using System;
  using System.Collections.Generic;
  using Jalnotec.Catalog.Services.V2.Utilities;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Entities.Dtos.Interfaces;
  using Jalnotec.Data.Repositories.Results;
  using Jalnotec.Public.Core.Extensions;

  /// <summary>This class represents the properties and methods of a Section Option DTO.</summary>
  public class SectionOptionDto : IProductKitSectionOption
  {
    /// <summary>Gets or sets the id.</summary>
    /// <value>The id.</value>
    public Guid Id { get; set; }

    /// <summary>Gets or sets the product kit section id.</summary>
    /// <value>The product kit section id.</value>
    public Guid ProductKitSectionId { get; set; }

    /// <summary>Gets or sets the product id.</summary>
    /// <value>The product id.</value>
    public Guid? ProductId { get; set; }

    /// <summary>Gets or sets the name.</summary>
    /// <value>The name.</value>
    public string Name { get; set; }

    /// <summary>Gets or sets the description.</summary>
    /// <value>The description.</value>
    public string Description { get; set; }

    /// <summary>Gets or sets the price.</summary>
    /// <value>The price.</value>
    public decimal Price { get; set; }

    /// <summary>Gets or sets a value indicating whether [use product price].</summary>
    /// <value><c>true</c> if [use product price]; otherwise, <c>false</c>.</value>
    public bool UseProductPrice { get; set; }

    /// <summary>Gets or sets a value indicating whether this <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.SectionOptionDto" /> is selected.</summary>
    /// <value><c>true</c> if selected; otherwise, <c>false</c>.</value>
    public bool Selected { get; set; }

    /// <summary>Gets or sets the sort order.</summary>
    /// <value>The sort order.</value>
    public int SortOrder { get; set; }

    /// <summary>Gets or sets the quantity.</summary>
    /// <value>The quantity.</value>
    public decimal Quantity { get; set; }

    /// <summary>Gets or sets a value indicating whether this is a CantBuy product.</summary>
    /// <value> Indicates whether the product is a CantBuy product.</value>
    public bool CantBuy { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.SectionOptionDto" /> class.
    /// </summary>
    protected SectionOptionDto()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.SectionOptionDto" /> class.
    /// </summary>
    /// <param name="productKitSectionOption">Product kit section option object value.</param>
    public SectionOptionDto(ProductKitSectionOption productKitSectionOption)
      : this(productKitSectionOption, (GetProductDataResult) null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.SectionOptionDto" /> class.
    /// </summary>
    /// <param name="productKitSectionOption">Product kit section option object value.</param>
    /// <param name="getProductDataResult">Get product data result object value.</param>
    public SectionOptionDto(
      ProductKitSectionOption productKitSectionOption,
      GetProductDataResult getProductDataResult)
    {
      // Id, ProductKitSectionId and ProductId always come from the option itself, even when a
      // product is linked.
      this.Id = productKitSectionOption.Id;
      this.ProductKitSectionId = productKitSectionOption.ProductKitSectionId;
      this.ProductId = productKitSectionOption.ProductId;
      // The linked product is used only when product data was passed in and holds the option's
      // ProductId. Otherwise the option's own text is used.
      Product product = getProductDataResult != null ? getProductDataResult.Products.NullableGetValueOrDefault(productKitSectionOption.ProductId) : null;
      if (product != null)
      {
        // For a linked product, the product number is used as the name, and the option's name is
        // used only when that number is null.
        this.Name = product.ErpNumber ?? productKitSectionOption.Name;
        // The product's translated short description is preferred. When it is null, the option's
        // translated description is used instead.
        this.Description = GetProductDataUtilities.GetTranslation(getProductDataResult.TranslationProperties.NullableGetValueOrDefault(product.Id), product, o => o.ShortDescription) ?? GetProductDataUtilities.GetTranslation(getProductDataResult.TranslationProperties.NullableGetValueOrDefault(productKitSectionOption.Id), productKitSectionOption, o => o.Description);
        // CantBuy is set only from a linked product. Options without one keep false.
        this.CantBuy = product.CantBuy;
      }
      else
      {
        // Without product data, the description is used untranslated. With data but no linked
        // product, the option's translation is applied.
        this.Name = productKitSectionOption.Name;
        this.Description = getProductDataResult != null ? GetProductDataUtilities.GetTranslation(getProductDataResult.TranslationProperties.NullableGetValueOrDefault(productKitSectionOption.Id), productKitSectionOption, o => o.Description) : productKitSectionOption.Description;
      }
      // Price and UseProductPrice are copied as they are. Choosing between them is left to the
      // callers.
      this.Price = productKitSectionOption.Price;
      this.UseProductPrice = productKitSectionOption.UseProductPrice;
      this.Selected = productKitSectionOption.Selected;
      this.SortOrder = productKitSectionOption.SortOrder;
      this.Quantity = productKitSectionOption.Quantity;
    }
  }
}
