/*
 * Flattens a product, with its styled children, categories, attribute values, customers, brand and
 * product line, into one search document for one language, and turns the packed strings back into
 * lists and dictionaries. The internal constructor does all of the flattening. It joins
 * list-valued data into single strings with the characters 255 (ÿ) between entries and 254 (þ)
 * between fields. ChildProducts also uses 253 (ý) and 252 (ü). Text going into the index passes
 * through FormattedText, which escapes four HTML-sensitive characters. The static Extract methods
 * split these strings back apart, so the separators and field order set in the constructor and the
 * offsets used by the parsers must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index;

public class SearchIndexableProduct
{
	public DateTimeOffset ActivateOn { get; set; }

	public decimal BasicListPrice { get; set; }

	public DateTimeOffset? BasicSaleEndDate { get; set; }

	public decimal BasicSalePrice { get; set; }

	public DateTimeOffset? BasicSaleStartDate { get; set; }

	/// <summary>
	/// One entry per category: the upper-case category id, then the upper-case website id, then the
	/// escaped short description, with no separator between them. ExtractCategoryList,
	/// ExtractCategoryIdList and ExtractWebsiteList rely on the two 36-character GUIDs coming
	/// first.
	/// </summary>
	public string Categories { get; set; }

	public string CategoryNames { get; set; }

	public string CategoryHierarchy { get; set; }

	public decimal? CategorySearchBoost { get; set; }

	/// <summary>
	/// Category ids of each category and its ancestors, all joined with ÿ into one flat list.
	/// Missing ancestors leave empty entries.
	/// </summary>
	public string CategoryTree { get; set; }

	public string Content { get; set; }

	public string CustomerNames { get; set; }

	public string Customers { get; set; }

	public DateTimeOffset? DeactivateOn { get; set; }

	public string ErpNumber { get; set; }

	public string FilterNames { get; set; }

	/// <summary>
	/// ÿ-separated filter records from the product and its active, indexed styled children. The
	/// field layout is built in the constructor.
	/// </summary>
	public string Filters { get; set; }

	public string RootFilters { get; set; }

	public string AttributeFilters { get; set; }

	public bool IsSponsored { get; set; }

	public string LanguageCode { get; set; }

	public string LargeImagePath { get; set; }

	public string ManufacturerItem { get; set; }

	public string MediumImagePath { get; set; }

	public DateTimeOffset? ModifiedOn { get; set; }

	public string Name { get; set; }

	public decimal Price { get; set; }

	public int? PriceFacet { get; set; }

	public Guid ProductId { get; set; }

	public string RestrictionGroups { get; set; }

	public string DefaultVisibility { get; set; }

	public string SearchLookup { get; set; }

	public decimal ShippingWeight { get; set; }

	public string ShortDescription { get; set; }

	public string ShortDescriptionSort { get; set; }

	public string SmallImagePath { get; set; }

	public int SortOrder { get; set; }

	public decimal Boost { get; set; }

	public decimal SearchBoost { get; set; }

	public string Specifications { get; set; }

	public string StyledChildren { get; set; }

	/// <summary>
	/// Child records separated by ü, with fields separated by ý; see the constructor for the
	/// layout.
	/// </summary>
	public string ChildProducts { get; set; }

	public string UnitOfMeasure { get; set; }

	public string UnitOfMeasureDisplay { get; set; }

	public string ProductUnitOfMeasures { get; set; }

	public string UrlSegment { get; set; }

	public Guid Version { get; set; }

	public string Websites { get; set; }

	public string Personas { get; set; }

	public string CustomProperties { get; set; }

	public string Attributes { get; set; }

	public string GrsAttributes { get; set; }

	public string ProductCode { get; set; }

	public string ErpDescription { get; set; }

	public string MetaDescription { get; set; }

	public string MetaKeywords { get; set; }

	public string PageTitle { get; set; }

	public string ModelNumber { get; set; }

	public string Sku { get; set; }

	public string UpcCode { get; set; }

	public string Unspsc { get; set; }

	public string PackDescription { get; set; }

	public string UnitOfMeasureDescription { get; set; }

	public string ConfigurationType { get; set; }

	public bool IsStocked { get; set; }

	public bool IsStockedAtWarehouseLevel { get; set; }

	/// <summary>
	/// Holds the vendor name and vendor number with a space between them, or a single space when
	/// there is no vendor.
	/// </summary>
	public string Vendor { get; set; }

	public bool TrackInventory { get; set; }

	public bool IsDiscontinued { get; set; }

	public bool IsQuoteRequired { get; set; }

	public int MinimumOrderQty { get; set; }

	public Guid? StyleClassId { get; set; }

	public Guid? BrandId { get; set; }

	public string BrandName { get; set; }

	public string BrandNameFirstCharacter { get; set; }

	public string BrandManufacturer { get; set; }

	public decimal BrandSearchBoost { get; set; }

	public bool? BrandIsSponsored { get; set; }

	public string BrandUrlSegment { get; set; }

	public string BrandLogoSmallImagePath { get; set; }

	public string BrandLogoLargeImagePath { get; set; }

	public string BrandLogoAltText { get; set; }

	public int BrandSortOrder { get; set; }

	public string ProductLineName { get; set; }

	public Guid? ProductLineId { get; set; }

	public string ProductLineUrlSegment { get; set; }

	public decimal ProductLineSearchBoost { get; set; }

	public bool? ProductLineIsFeatured { get; set; }

	public bool? ProductLineIsSponsored { get; set; }

	public string DocumentNames { get; set; }

	public string ImageAltText { get; set; }

	public string CustomersFrequentlyPurchased { get; set; }

	public string CustomersLessFrequentlyPurchased { get; set; }

	public string SalePriceLabel { get; set; }

	public bool CantBuy { get; set; }

	public bool AllowZeroPricing { get; set; }

	public string StockedWarehouses { get; set; }
	
	/// <summary>
	/// Empty string when the product has no style parent, because a null Nullable&lt;Guid&gt;
	/// prints as empty.
	/// </summary>
	public string StyleParentId { get; set; }

	/// <summary>
	/// Leaves every property at its type default; only the other constructor fills the packed
	/// fields.
	/// </summary>
	public SearchIndexableProduct()
	{
	}

	/// <summary>
	/// Copies scalar values and builds each packed string for the given language.
	/// frequentlyPurchasedThreshold splits purchase history between the two customer lists.
	/// Statements run in order, and ChildProducts depends on the attributeFilters local built
	/// earlier.
	/// </summary>
	internal SearchIndexableProduct(SearchV2.Models.Product product, SearchV2.Models.Language language, int frequentlyPurchasedThreshold)
	{
		// A missing activation date becomes DateTimeOffset's default value, not null.
		ActivateOn = product.ActivateOn.GetValueOrDefault();
		BasicListPrice = product.BasicListPrice;
		BasicSaleEndDate = product.BasicSaleEndDate;
		BasicSalePrice = product.BasicSalePrice;
		BasicSaleStartDate = product.BasicSaleStartDate;
		Categories = string.Join("ÿ", product.Categories.Select((SearchV2.Models.Category c) => c.Id.ToString().ToUpper() + c.WebsiteId.ToString().ToUpper() + FormattedText(c.ShortDescription.ToString(language))));
		// Each category yields the escaped names of itself and its ancestors as returned by
		// SelfAndParentsToSix, joined by spaces. A trailing space is added, so "Tools Drills "
		// stays word-separated from the next entry.
		CategoryNames = string.Join("ÿ", product.Categories.Select((SearchV2.Models.Category c) => string.Join(" ", from a in c.SelfAndParentsToSix()
			select FormattedText(a.ShortDescription.ToString(language))) + " "));
		// Highest ProductSearchBoost among the product's categories. It is null, not zero, when
		// there are no categories, because Max would throw on an empty sequence.
		CategorySearchBoost = ((product.Categories.Length != 0) ? new decimal?(product.Categories.Select((SearchV2.Models.Category c) => c.ProductSearchBoost).Max()) : ((decimal?)null));
		// Pairs each attribute value with the product that owns it. These are the product's own
		// values plus those of styled children that are active and not NotIndexed. Each pair then
		// repeats once per category of its owner whose SortOrdersByAttributeType contains the
		// attribute type, carrying that category's website id. The sequence is lazy and is
		// enumerated again for FilterNames and for Filters.
		IEnumerable<((SearchV2.Models.Product p, SearchV2.Models.ProductAttributeValue pav), Guid)> source = product.ProductAttributeValues.Select((SearchV2.Models.ProductAttributeValue pav) => (p: product, pav: pav)).Concat(from p in product.StyledChildren
			where p.IsActive && p.IndexStatus != SearchV2.Models.IndexStatus.NotIndexed
			from pav in p.ProductAttributeValues
			select (p: p, pav: pav)).SelectMany(((SearchV2.Models.Product p, SearchV2.Models.ProductAttributeValue pav) pav) => from cat in pav.p.Categories
			where cat.SortOrdersByAttributeType.ContainsKey(pav.pav.AttributeType)
			select (pav: pav, cat: cat.WebsiteId));
		// Website id joined straight onto the escaped localized value. Duplicates are removed with
		// SqlStringComparer.
		FilterNames = string.Join("ÿ", (from filter in source
			select filter.Item2.ToString().ToUpper() + FormattedText(filter.Item1.pav.Value.ToString(language))).Distinct(SqlStringComparer.Default));
		Filters = string.Join("ÿ", source.SelectMany((((SearchV2.Models.Product p, SearchV2.Models.ProductAttributeValue pav), Guid) filter) =>
		{
			SearchV2.Models.ProductAttributeValue pav = filter.Item1.pav;
			SearchV2.Models.Product ag = filter.Item1.p;
			// Common prefix of a filter record, in this order: website id plus attribute value id,
			// then value source, value sort order, attribute type id, label (or name when the
			// label is empty), the highest category sort order for this attribute type, and an
			// IsFilter flag. The fields are þ-separated and the prefix ends in þ. DefaultIfEmpty
			// supplies the default value when the owner has no categories, so Max does not throw.
			string a = filter.Item2.ToString().ToUpper() + pav.AttributeValueId.ToString().ToUpper() + "þ" + pav.Value.Source + "þ" + pav.SortOrder + "þ" + pav.AttributeType.Id.ToString().ToUpper() + "þ" + DenseString.FirstNotNullOrEmpty(pav.AttributeType.Label, pav.AttributeType.Name) + "þ" + (from c in ag.Categories
				select CollectionHelper.GetValueOrDefault(c.SortOrdersByAttributeType, pav.AttributeType)).DefaultIfEmpty().Max() + "þ" + (pav.AttributeType.IsFilter ? "1" : "0") + "þ";
			// A value owned by a style child gets that child's id and its parent id appended.
			// Otherwise a bare þ is appended, so the record ends in "þþ".
			string styled = FormattedText(a + ((!ag.StyleParentId.HasValue) ? "þ" : (ag.Id.ToString().ToUpper() + "þ" + ag.StyleParentId.ToString().ToUpper())));
			// A child value is emitted twice: once with the child and parent ids, and once in the
			// plain "þþ" form. Because of the case-insensitive Distinct, the plain form merges
			// with an identical record from the parent or from another child.
			return ag.StyleParentId.HasValue ? new string[2]
			{
				styled,
				FormattedText(a + "þ")
			} : new string[1]
			{
				styled
			};
		}).Distinct(StringComparer.InvariantCultureIgnoreCase));
		// Same record format as Filters, but only for the product's own attribute values, so every
		// record ends in "þþ". It stays a lazy sequence and is reused by ChildProducts below.
		IEnumerable<string> attributeFilters = (from filter in product.ProductAttributeValues.Select((SearchV2.Models.ProductAttributeValue pav) => (p: product, pav: pav)).SelectMany(((SearchV2.Models.Product p, SearchV2.Models.ProductAttributeValue pav) pav) => from cat in pav.p.Categories
			where cat.SortOrdersByAttributeType.ContainsKey(pav.pav.AttributeType)
			select (pav: pav, cat: cat.WebsiteId))
			select FormattedText(filter.Item2.ToString().ToUpper() + filter.Item1.pav.AttributeValueId.ToString().ToUpper() + "þ" + filter.Item1.pav.Value.Source + "þ" + filter.Item1.pav.SortOrder + "þ" + filter.Item1.pav.AttributeType.Id.ToString().ToUpper() + "þ" + DenseString.FirstNotNullOrEmpty(filter.Item1.pav.AttributeType.Label, filter.Item1.pav.AttributeType.Name) + "þ" + (from c in filter.Item1.p.Categories
			select CollectionHelper.GetValueOrDefault(c.SortOrdersByAttributeType, filter.Item1.pav.AttributeType)).DefaultIfEmpty().Max() + "þ" + (filter.Item1.pav.AttributeType.IsFilter ? "1" : "0") + "þþ")).Distinct(StringComparer.InvariantCultureIgnoreCase);
		AttributeFilters = string.Join("ÿ", attributeFilters);
		// SelfAndParentToSixEvenIfNull can yield null ancestors. The ?. turns them into null
		// strings, which string.Join writes as empty entries, so each category keeps its slot
		// count.
		CategoryTree = string.Join("ÿ", product.Categories.Select((SearchV2.Models.Category c) => string.Join("ÿ", c.SelfAndParentToSixEvenIfNull().Select((SearchV2.Models.Category a) => a?.Id.ToString().ToUpper()))));
		// Ancestors are reversed so the root comes first, joined with þ; for example "Tools þ
		// Drills". ExtractHierarchyFromList later turns that into "Tools > Drills".
		CategoryHierarchy = string.Join("ÿ", product.Categories.Select((SearchV2.Models.Category c) => string.Join("þ", (from a in c.SelfAndParents()
			select FormattedText(a.ShortDescription.ToString(language))).Reverse())));
		// Falls back to language-neutral content, then to DenseString.Empty.
		Content = CollectionHelper.GetValueOrDefault(product.Content, language) ?? CollectionHelper.GetValueOrDefault(product.Content, SearchV2.Models.Language.LanguageNeutral) ?? DenseString.Empty;
		// Records are customer id, name and unit of measure, separated by þ. Records from styled
		// children add a fourth field, "Styled", which ExtractCustomerSpecificData uses to keep
		// child names out of display values.
		CustomerNames = string.Join("ÿ", product.CustomerProducts.Select((SearchV2.Models.CustomerProduct cp) => $"{cp.CustomerId.ToString().ToUpper()}þ{cp.Name}þ{cp.UnitOfMeasure}").Concat(from child in product.StyledChildren
			from cp in child.CustomerProducts
			select $"{cp.CustomerId.ToString().ToUpper()}þ{cp.Name}þ{cp.UnitOfMeasure}þStyled").Distinct(SqlStringComparer.Default));
		Customers = string.Join("ÿ", product.CustomerProducts.Select((SearchV2.Models.CustomerProduct cp) => cp.CustomerId.ToString().ToUpper()));
		DeactivateOn = product.DeactivateOn;
		ErpNumber = product.ERPNumber;
		IsSponsored = product.IsSponsored;
		LanguageCode = language.LanguageCode.ToString();
		// Only an image whose type is "Static" supplies the product's own image paths. Without
		// one, the three paths stay null.
		SearchV2.Models.ProductImage productImage = product.ProductImages.FirstOrDefault((SearchV2.Models.ProductImage pim) => (string)pim.ImageType == "Static");
		if (productImage != null)
		{
			LargeImagePath = productImage.LargeImagePath.ToString(language);
			MediumImagePath = productImage.MediumImagePath.ToString(language);
			SmallImagePath = productImage.SmallImagePath.ToString(language);
		}
		ManufacturerItem = product.ManufacturerItem;
		ModifiedOn = product.ModifiedOn;
		Name = product.Name;
		// Rounded to five decimal places with decimal.Round's default midpoint rule; for example
		// 1.234567 becomes 1.23457.
		Price = decimal.Round(product.Price, 5);
		PriceFacet = product.PriceFacet;
		ProductId = product.Id;
		RestrictionGroups = string.Join("ÿ", product.RestrictionGroups.Select((Guid rg) => rg.ToString().ToUpper()));
		DefaultVisibility = product.DefaultVisibility;
		SearchLookup = product.SearchLookup;
		ShippingWeight = product.ShippingWeight;
		// ErpDescription is used when the localized short description gives null.
		ShortDescription = DenseString.FirstNotNullOrEmpty(product.ShortDescription.ToDenseString(language)) ?? product.ErpDescription;
		SortOrder = product.SortOrder;
		SearchBoost = product.SearchBoost;
		Specifications = FormattedText(string.Concat(from specification in product.Specifications
			select CollectionHelper.GetValueOrDefault(specification, language) ?? CollectionHelper.GetValueOrDefault(specification, SearchV2.Models.Language.LanguageNeutral)));
		StyleParentId = product.StyleParentId.ToString();
		// One entry per style trait value of each active, indexed child, carrying fifteen fields.
		// The fields are joined with ÿ, the same character that separates entries, so
		// ExtractStyledChildrenList yields a flat run of fields, fifteen per entry in order.
		StyledChildren = string.Join("ÿ", product.StyledChildren.Where((SearchV2.Models.Product p) => p.IsActive && p.IndexStatus != SearchV2.Models.IndexStatus.NotIndexed).SelectMany((SearchV2.Models.Product s) =>
		{
			string mediumImagePath = null;
			string smallImagePath = null;
			// Takes the child's first image of any type. The small path falls back to the medium
			// path when it is blank.
			SearchV2.Models.ProductImage image = s.ProductImages.FirstOrDefault();
			if (image != null)
			{
				mediumImagePath = image.MediumImagePath.Source;
				smallImagePath = !string.IsNullOrWhiteSpace(image.SmallImagePath.Source) ? image.SmallImagePath.Source : mediumImagePath;
			}
			return from stv in s.StyleTraitValues
				select FormattedText($"{s.Name}ÿ{s.ERPNumber}ÿ{DenseString.FirstNotNullOrEmpty(s.ShortDescription.ToDenseString(language), s.ErpDescription)}ÿ{mediumImagePath}ÿ{smallImagePath}ÿ{s.ManufacturerItem}ÿ{s.Id.ToString().ToUpper()}ÿ{s.UpcCode}ÿ{s.Sku}ÿ{s.Unspsc}ÿ{stv.Value.ToString(language)}ÿ{stv.StyleTrait.Name.ToString(language)}ÿ{stv.StyleTrait.Description}ÿ{s.ProductCode}ÿ{s.ModelNumber}");
		}));
		// Per active, indexed child, ý-separated: the id (default lower-case GUID format), default
		// visibility, restriction group ids, the child's filter records minus those already in
		// attributeFilters, and queryable or filter attributes as name þ value. Except uses
		// ordinal comparison, so records differing only in case are kept.
		ChildProducts = string.Join("ü", from p in product.StyledChildren
			where p.IsActive && p.IndexStatus != SearchV2.Models.IndexStatus.NotIndexed
			select p into s
			let restrictionGroups = string.Join("ÿ", s.RestrictionGroups.Select((Guid rg) => rg.ToString().ToUpper()))
			let visibility = s.DefaultVisibility
			let productAttributeFilters = (from pav in s.ProductAttributeValues.Select((SearchV2.Models.ProductAttributeValue pav) => (p: s, pav: pav)).SelectMany(((SearchV2.Models.Product p, SearchV2.Models.ProductAttributeValue pav) pav) => from cat in pav.p.Categories
				where cat.SortOrdersByAttributeType.ContainsKey(pav.pav.AttributeType)
				select (pav: pav, cat: cat.WebsiteId))
				select FormattedText(pav.Item2.ToString().ToUpper() + pav.Item1.pav.AttributeValueId.ToString().ToUpper() + "þ" + pav.Item1.pav.Value.Source + "þ" + pav.Item1.pav.SortOrder + "þ" + pav.Item1.pav.AttributeType.Id.ToString().ToUpper() + "þ" + DenseString.FirstNotNullOrEmpty(pav.Item1.pav.AttributeType.Label, pav.Item1.pav.AttributeType.Name) + "þ" + (from c in pav.Item1.p.Categories
				select CollectionHelper.GetValueOrDefault(c.SortOrdersByAttributeType, pav.Item1.pav.AttributeType)).DefaultIfEmpty().Max() + "þ" + (pav.Item1.pav.AttributeType.IsFilter ? "1" : "0") + "þþ")).Distinct(StringComparer.InvariantCultureIgnoreCase)
			let gridAttributes = string.Join("ÿ", (from a in s.ProductAttributeValues
				where a.AttributeType.IsQueryable || a.AttributeType.IsFilter
				select FormattedText(a.AttributeType.Name + "þ" + a.Value.Source)).Distinct(StringComparer.InvariantCultureIgnoreCase))
			select $"{s.Id}ý{visibility}ý{restrictionGroups}ý{string.Join("ÿ", productAttributeFilters.Except(attributeFilters))}ý{gridAttributes}");
		// The raw source value; the next line stores the localized text.
		UnitOfMeasure = product.UnitOfMeasure.Source;
		UnitOfMeasureDisplay = product.UnitOfMeasure.ToString(language);
		// One record per unit of measure: id, code, localized code, localized description,
		// quantity per base unit, rounding rule, and a 1/0 default flag.
		ProductUnitOfMeasures = string.Join("ÿ", product.ProductUnitOfMeasures.Select((SearchV2.Models.ProductUnitOfMeasure puom) => FormattedText($"{puom.Id.ToString().ToUpper()}þ{puom.UnitOfMeasure.Source}þ{puom.UnitOfMeasure.ToString(language)}þ{puom.Description.ToString(language)}þ{puom.QtyPerBaseUnitOfMeasure}þ{puom.RoundingRule}þ{(puom.IsDefault ? "1" : "0")}")));
		UrlSegment = product.UrlSegment.ToString(language);
		// Website ids are distinct and come only from the product's own categories.
		Websites = string.Join("ÿ", product.Categories.Select((SearchV2.Models.Category c) => c.WebsiteId).Distinct().Select((Guid w) => w.ToString().ToUpper()));
		Personas = string.Join("ÿ", product.Categories.SelectMany((SearchV2.Models.Category c) => c.Personas).Distinct().Select((Guid p) => p.ToString().ToUpper()));
		CustomProperties = string.Join("ÿ", from cp in product.CustomProperties
			select FormattedText(cp.Name + "þ" + cp.Value));
		// Only queryable attributes whose type is used by at least one of the product's categories
		// are kept; duplicates are not removed here.
		Attributes = string.Join("ÿ", from a in product.ProductAttributeValues
			where a.AttributeType.IsQueryable && product.Categories.Any((SearchV2.Models.Category c) => c.SortOrdersByAttributeType.ContainsKey(a.AttributeType))
			select FormattedText(a.AttributeType.Name + "þ" + a.Value.Source));
		// Queryable or filter attributes, as name þ source value, with case-insensitive duplicates
		// removed and no category check.
		GrsAttributes = string.Join("ÿ", product.ProductAttributeValues.Where((SearchV2.Models.ProductAttributeValue pav) => pav.AttributeType.IsQueryable || pav.AttributeType.IsFilter).Select((SearchV2.Models.ProductAttributeValue a) => FormattedText(a.AttributeType.Name + "þ" + a.Value.Source)).Distinct(StringComparer.InvariantCultureIgnoreCase));
		ProductCode = product.ProductCode;
		ErpDescription = product.ErpDescription;
		MetaDescription = product.MetaDescription;
		MetaKeywords = product.MetaKeywords;
		PageTitle = product.PageTitle;
		ModelNumber = product.ModelNumber;
		Sku = product.Sku;
		UpcCode = product.UpcCode;
		Unspsc = product.Unspsc;
		PackDescription = product.PackDescription;
		UnitOfMeasureDescription = product.UnitOfMeasureDescription.ToString(language);
		ConfigurationType = product.ConfigurationType;
		IsStocked = product.IsStocked;
		IsStockedAtWarehouseLevel = product.IsStockedAtWarehouseLevel;
		// Ids of warehouses flagged IsStocked, with duplicates removed.
		StockedWarehouses = string.Join("ÿ", (from o in product.ProductWarehouses
			where o.IsStocked
			select o.WarehouseId).Distinct().Select((Guid w) => w.ToString().ToUpper()));
		SearchV2.Models.Vendor vendor = product.Vendor;
		if (vendor != null)
		{
			Vendor = $"{vendor.Name} {vendor.VendorNumber}";
		}
		else
		{
			Vendor = " ";
		}
		TrackInventory = product.TrackInventory;
		IsDiscontinued = product.IsDiscontinued;
		IsQuoteRequired = product.IsQuoteRequired;
		MinimumOrderQty = product.MinimumOrderQty;
		StyleClassId = product.StyleClassId;
		SearchV2.Models.Brand brand = product.Brand;
		if (brand != null)
		{
			BrandId = brand.Id;
			BrandName = brand.Name.ToString(language);
			// Lower-cased first character of the localized brand name, or empty when the name is
			// empty.
			BrandNameFirstCharacter = ((BrandName.Length >= 1) ? char.ToLowerInvariant(BrandName[0]).ToString() : string.Empty);
			BrandManufacturer = brand.Manufacturer;
			BrandSearchBoost = brand.SearchBoost;
			BrandIsSponsored = brand.IsSponsored;
			BrandUrlSegment = brand.UrlSegment.ToString(language);
			BrandLogoSmallImagePath = brand.LogoSmallImagePath;
			BrandLogoLargeImagePath = brand.LogoLargeImagePath;
			BrandLogoAltText = brand.LogoAltText.ToString(language);
			BrandSortOrder = brand.SortOrder;
		}
		else
		{
			// Without a brand only these two fields are set; the other brand fields keep null or
			// zero.
			BrandManufacturer = string.Empty;
			BrandIsSponsored = false;
		}
		SearchV2.Models.ProductLine productLine = product.ProductLine;
		if (productLine != null)
		{
			ProductLineName = productLine.Name.ToString(language);
			ProductLineId = productLine.Id;
			ProductLineUrlSegment = productLine.UrlSegment.ToString(language);
			ProductLineSearchBoost = productLine.SearchBoost;
			ProductLineIsFeatured = productLine.IsFeatured;
			ProductLineIsSponsored = productLine.IsSponsored;
		}
		else
		{
			ProductLineIsFeatured = false;
			ProductLineIsSponsored = false;
		}
		DocumentNames = string.Join("ÿ", product.DocumentNames.Select((DenseString name) => FormattedText(name)));
		ImageAltText = FormattedText(string.Join("ÿ", product.ProductImages.Select((SearchV2.Models.ProductImage image) => image.AltText.ToString(language))));
		// A customer number whose purchase count is at or above the threshold lands here and one
		// below it lands in the next list. With a threshold of 3, a count of 3 is frequent and a
		// count of 2 is not. Numbers are mapped to customer ids, and an unknown number contributes
		// nothing.
		CustomersFrequentlyPurchased = string.Join("ÿ", product.PurchaseHistory.Where((KeyValuePair<DenseString, int> kv) => kv.Value >= frequentlyPurchasedThreshold).SelectMany((KeyValuePair<DenseString, int> kv) => product.CustomerIdsByCustomerNumber.GetValueOrEmpty(kv.Key)).Select((Guid customerId) => customerId.ToString().ToUpper()));
		CustomersLessFrequentlyPurchased = string.Join("ÿ", product.PurchaseHistory.Where((KeyValuePair<DenseString, int> kv) => kv.Value < frequentlyPurchasedThreshold).SelectMany((KeyValuePair<DenseString, int> kv) => product.CustomerIdsByCustomerNumber.GetValueOrEmpty(kv.Key)).Select((Guid customerId) => customerId.ToString().ToUpper()));
		SalePriceLabel = product.SalePriceLabel.ToString(language);
		CantBuy = product.CantBuy;
		AllowZeroPricing = product.AllowZeroPricing;
	}

	/// <summary>
	/// Parses CustomerNames into three lists, each keyed by the lower-cased customer id with the
	/// value appended directly. Name facets include styled children and have the name lower-cased.
	/// Display names and units of measure come only from the product's own records. For example,
	/// "ABCþWidgetþEA" gives "abcwidget", "abcWidget" and "abcEA".
	/// </summary>
	public (List<string>, List<string>, List<string>) ExtractCustomerSpecificData()
	{
		List<string> customerNameFacets = new List<string>();
		List<string> customerNamesDisplay = new List<string>();
		List<string> customerUnitOfMeasures = new List<string>();
		string[] contentParts = CustomerNames?.Split(new char[1] { Convert.ToChar(255) }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
		foreach (string contentPart in contentParts)
		{
			string[] details = contentPart?.Split(Convert.ToChar(254)) ?? Array.Empty<string>();
			// Records without at least a customer id and a name field are skipped.
			if (details.Length < 2)
			{
				continue;
			}
			bool isStyled = details.Length == 4 && details[3] == "Styled";
			string customerId = details[0].ToLowerInvariant();
			if (details.Length >= 2 && details[1].IsNotBlank())
			{
				string customerName = details[1];
				customerNameFacets.Add(customerId + customerName.ToLowerInvariant());
				if (!isStyled)
				{
					customerNamesDisplay.Add(customerId + customerName);
				}
			}
			if (details.Length >= 3 && details[2].IsNotBlank() && !isStyled)
			{
				string customerUnitOfMeasure = details[2];
				customerUnitOfMeasures.Add(customerId + customerUnitOfMeasure);
			}
		}
		return (customerNameFacets, customerNamesDisplay, customerUnitOfMeasures);
	}

	/// <summary>
	/// Splits on ÿ and turns every þ into " &gt; ", matching the root-first layout of
	/// CategoryHierarchy.
	/// </summary>
	public static List<string> ExtractHierarchyFromList(string content)
	{
		return (from x in content.Split(Convert.ToChar(255))
			select x.Replace(Convert.ToChar(254).ToString(), " > ")).ToList();
	}

	/// <summary>
	/// Splits without removing empty entries, so empty fields keep their position.
	/// </summary>
	public static List<string> ExtractStyledChildrenList(string content)
	{
		return content?.Split(Convert.ToChar(255)).ToList() ?? new List<string>();
	}

	/// <summary>
	/// Lower-cases the whole string by default, then splits on ÿ and drops empty entries; null
	/// gives an empty list.
	/// </summary>
	public static List<string> ExtractList(string content, bool makeLowerCase = true)
	{
		if (makeLowerCase)
		{
			content = content?.ToLower();
		}
		return content?.Split(new char[1] { Convert.ToChar(255) }, StringSplitOptions.RemoveEmptyEntries)?.ToList() ?? new List<string>();
	}

	/// <summary>
	/// Lower-cases the first 72 characters, which are the category and website GUIDs in a
	/// Categories entry, and keeps the description's case.
	/// </summary>
	public static List<string> ExtractCategoryList(string content)
	{
		return (from o in content?.Split(new char[1] { Convert.ToChar(255) }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>()
			select o.Substring(0, 72).ToLower() + o.Substring(72)).ToList();
	}

	/// <summary>
	/// Keeps only the first 36 characters, the category id in a Categories entry, in lower case.
	/// </summary>
	public static List<string> ExtractCategoryIdList(string content)
	{
		return (from o in content?.Split(new char[1] { Convert.ToChar(255) }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>()
			select o.Substring(0, 36).ToLower()).ToList();
	}

	/// <summary>
	/// Drops the leading 36-character GUID and returns the distinct remainders.
	/// </summary>
	public static List<string> ExtractWebsiteList(string content)
	{
		return (from l in content?.Split(new char[1] { Convert.ToChar(255) }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>()
			select l.Substring(36)).Distinct().ToList();
	}

	/// <summary>
	/// Characters 36 to 71; in a Filters entry these hold the attribute value id, after the website
	/// id.
	/// </summary>
	public static List<string> ExtractFilterIdList(string content)
	{
		return (from l in content?.Split(new char[1] { Convert.ToChar(255) }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>()
			select l.Substring(36, 36)).Distinct().ToList();
	}

	/// <summary>
	/// Turns name þ value entries into a dictionary with camel-cased keys. Because empty parts are
	/// removed, an entry with an empty value or with an extra þ does not have exactly two parts and
	/// is skipped. A later duplicate key overwrites an earlier one.
	/// </summary>
	public static Dictionary<string, string> ExtractAttributes(string content)
	{
		Dictionary<string, string> result = new Dictionary<string, string>();
		string[] keyValuePairs = content?.Split(new char[1] { Convert.ToChar(255) }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
		foreach (string keyValuePair in keyValuePairs)
		{
			string[] items = keyValuePair?.Split(new char[1] { Convert.ToChar(254) }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
			if (items.Length == 2)
			{
				result[items[0].ToCamelCase()] = items[1];
			}
		}
		return result;
	}

	/// <summary>
	/// Parses CustomProperties with the same rules as ExtractAttributes.
	/// </summary>
	public static Dictionary<string, string> ExtractCustomProperties(string content)
	{
		Dictionary<string, string> result = new Dictionary<string, string>();
		string[] keyValuePairs = content?.Split(new char[1] { Convert.ToChar(255) }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
		foreach (string keyValuePair in keyValuePairs)
		{
			string[] items = keyValuePair?.Split(new char[1] { Convert.ToChar(254) }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
			if (items.Length == 2)
			{
				result[items[0].ToCamelCase()] = items[1];
			}
		}
		return result;
	}

	public static string StripHtmlTags(string content)
	{
		if (content.IsBlank())
		{
			return content;
		}
		// Tags and &nbsp; become spaces, and then runs of whitespace collapse to one space. Null
		// or blank input is returned unchanged.
		return Regex.Replace(Regex.Replace(content, "<[^>]+>|&nbsp;", " ").Trim(), "\\s{2,}", " ");
	}

	/// <summary>
	/// Modifies <paramref name="value"/> (if necessary) to be searched in the Search V2 index (where any HTML characters are encoded).
	/// </summary>
	internal static string FormattedText(string value)
	{
		// Returns the same instance when nothing needs escaping, so the builder is created only
		// when needed.
		if (value == null)
		{
			return null;
		}
		if (!ContainsHtmlCharacters(value))
		{
			return value;
		}
		// Reserves a few extra characters for the longer entity forms; for example "A&B" becomes
		// "A&amp;B".
		StringBuilder stringBuilder = new StringBuilder(value.Length + 5);
		for (int i = 0; i < value.Length; i++)
		{
			char c = value[i];
			switch (c)
			{
			case '\r':
				stringBuilder.Append("&#x0D;");
				break;
			case '&':
				stringBuilder.Append("&amp;");
				break;
			case '<':
				stringBuilder.Append("&lt;");
				break;
			case '>':
				stringBuilder.Append("&gt;");
				break;
			default:
				stringBuilder.Append(c);
				break;
			}
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Indicates whether <paramref name="value"/> contains any HTML characters which are encoded when saved to the Search V2 index.
	/// </summary>
	internal static bool ContainsHtmlCharacters(string value)
	{
		// Must list the same four characters as the switch in FormattedText; otherwise text
		// containing an unlisted character would be returned unescaped.
		for (int i = 0; i < value.Length; i++)
		{
			switch (value[i])
			{
			case '\r':
			case '&':
			case '<':
			case '>':
				return true;
			}
		}
		return false;
	}
}
