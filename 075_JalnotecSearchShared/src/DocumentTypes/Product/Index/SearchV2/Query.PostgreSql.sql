-- The product index's read (SearchV2.Models.Product.ReadFromDatabase) on PostgreSQL: one result set a
-- block, in the order and with the columns that the models read them. Text columns never give NULL
-- (the reader's GetString takes none) but Brand.Manufacturer; a Guid column gives NULL only where a
-- model reads a nullable Guid. Parameter: @lookbackMonthsForPurchaseHistoryBoosting.

-- Languages: Id, LanguageCode
SELECT l.Id, COALESCE(l.LanguageCode, '') FROM Language l;

-- Vendors: Id, Name, VendorNumber
SELECT v.Id, COALESCE(v.Name, ''), COALESCE(v.VendorNumber, '') FROM Vendor v;

-- Brand translations (LogoAltText, Name, UrlSegment): Id, LanguageId, Value
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'Brand' AND t.Name = 'LogoAltText' AND t.LanguageId IS NOT NULL;
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'Brand' AND t.Name = 'Name' AND t.LanguageId IS NOT NULL;
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'Brand' AND t.Name = 'UrlSegment' AND t.LanguageId IS NOT NULL;

-- Brands: Id, Name, Manufacturer, SearchBoost, IsSponsored, UrlSegment, LogoSmallImagePath, LogoLargeImagePath, LogoAltText, SortOrder
SELECT b.Id, COALESCE(b.Name, ''), b.Manufacturer, COALESCE(b.SearchBoost, 0), b.IsSponsored, COALESCE(b.UrlSegment, ''),
       COALESCE(b.LogoSmallImagePath, ''), COALESCE(b.LogoLargeImagePath, ''), COALESCE(b.LogoAltText, ''), b.SortOrder
FROM Brand b;

-- Product line translations (Name, UrlSegment): Id, LanguageId, Value
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'ProductLine' AND t.Name = 'Name' AND t.LanguageId IS NOT NULL;
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'ProductLine' AND t.Name = 'UrlSegment' AND t.LanguageId IS NOT NULL;

-- Product lines: Id, Name, UrlSegment, SearchBoost, IsFeatured, IsSponsored
SELECT pl.Id, COALESCE(pl.Name, ''), COALESCE(pl.UrlSegment, ''), COALESCE(pl.SearchBoost, 0), pl.IsFeatured, pl.IsSponsored FROM ProductLine pl;

-- Document names: ProductId, Name
SELECT d.ParentId, COALESCE(d.Name, '') FROM Document d WHERE d.ParentTable = 'Product' AND d.ParentId IS NOT NULL;

-- Products with quantity on hand: ProductId
SELECT DISTINCT pw.ProductId FROM ProductWarehouse pw WHERE pw.ErpQtyAvailable > 0;

-- Style trait name translations: Keyword, LanguageId, Value; style traits: Id, Name, Description
SELECT DISTINCT ON (td.Keyword, td.LanguageId) td.Keyword, td.LanguageId, COALESCE(td.Translation, '') FROM TranslationDictionary td WHERE td.Source = 'StyleTrait' AND td.Keyword IS NOT NULL;
SELECT st.Id, COALESCE(st.Name, ''), COALESCE(st.Description, '') FROM StyleTrait st;

-- Style trait value translations: Keyword, LanguageId, Value; values: Id, StyleTraitId, Value; products' values: ProductId, StyleTraitValueId
SELECT DISTINCT ON (td.Keyword, td.LanguageId) td.Keyword, td.LanguageId, COALESCE(td.Translation, '') FROM TranslationDictionary td WHERE td.Source = 'StyleTraitValue' AND td.Keyword IS NOT NULL;
SELECT stv.Id, stv.StyleTraitId, COALESCE(stv.Value, '') FROM StyleTraitValue stv;
SELECT stvp.ProductId, stvp.StyleTraitValueId FROM StyleTraitValueProduct stvp;

-- Unit of measure translations: Keyword, LanguageId, Value
SELECT DISTINCT ON (td.Keyword, td.LanguageId) td.Keyword, td.LanguageId, COALESCE(td.Translation, '') FROM TranslationDictionary td WHERE td.Source = 'UnitOfMeasure' AND td.Keyword IS NOT NULL;

-- Product units of measure: ProductId, Id, UnitOfMeasure, Description, QtyPerBaseUnitOfMeasure, RoundingRule, IsDefault
SELECT puom.ProductId, puom.Id, COALESCE(puom.UnitOfMeasure, ''), COALESCE(puom.Description, ''), COALESCE(puom.QtyPerBaseUnitOfMeasure, 1),
       COALESCE(puom.RoundingRule, ''), puom.IsDefault
FROM ProductUnitOfMeasure puom;

-- Customer products: ProductId, CustomerId, Name, UnitOfMeasure
SELECT cp.ProductId, cp.CustomerId, COALESCE(cp.Name, ''), COALESCE(cp.UnitOfMeasure, '') FROM CustomerProduct cp;

-- Product warehouses: ProductId, WarehouseId, IsStocked
SELECT pw.ProductId, pw.WarehouseId, pw.IsStocked FROM ProductWarehouse pw;

-- Restriction groups: ProductId, RestrictionGroupId
SELECT rgp.ProductId, rgp.RestrictionGroupId FROM RestrictionGroupProduct rgp;

-- Custom properties: ProductId, Name, Value
SELECT cp.ParentId, COALESCE(cp.Name, ''), COALESCE(cp.Value, '') FROM CustomProperty cp WHERE cp.ParentTable = 'Product';

-- Published content: ContentManagerId, LanguageId, IsDefault, IsGlobalDefault, EffectiveOn, ContentManagerVersionId, Value
-- (content without a language counts as the default language's; without a persona as the default persona's)
SELECT c.ContentManagerId, COALESCE(c.LanguageId, (SELECT l.Id FROM Language l ORDER BY l.IsDefault DESC, l.LanguageCode LIMIT 1)),
       COALESCE(pe.IsDefault, TRUE), COALESCE(c.DeviceType, 'Desktop') = 'Desktop', c.PublishToProductionOn, COALESCE(c.Revision, 0), COALESCE(c.Html, '')
FROM Content c LEFT JOIN Persona pe ON pe.Id = c.PersonaId
WHERE c.PublishToProductionOn IS NOT NULL AND c.PublishToProductionOn <= now();

-- Specifications: ProductId, ContentManagerId
SELECT s.ProductId, s.ContentManagerId FROM Specification s
WHERE s.ProductId IS NOT NULL AND s.ContentManagerId IS NOT NULL AND s.IsActive ORDER BY s.ProductId, s.SortOrder;

-- Product image translations (LargeImagePath, MediumImagePath, SmallImagePath, AltText): Id, LanguageId, Value
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'ProductImage' AND t.Name = 'LargeImagePath' AND t.LanguageId IS NOT NULL;
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'ProductImage' AND t.Name = 'MediumImagePath' AND t.LanguageId IS NOT NULL;
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'ProductImage' AND t.Name = 'SmallImagePath' AND t.LanguageId IS NOT NULL;
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'ProductImage' AND t.Name = 'AltText' AND t.LanguageId IS NOT NULL;

-- Product images: Id, ProductId, SortOrder, ImageType, LargeImagePath, MediumImagePath, SmallImagePath, AltText
SELECT pi.Id, pi.ProductId, pi.SortOrder, COALESCE(pi.ImageType, ''), COALESCE(pi.LargeImagePath, ''), COALESCE(pi.MediumImagePath, ''),
       COALESCE(pi.SmallImagePath, ''), COALESCE(pi.AltText, '')
FROM ProductImage pi;

-- Product translations (ShortDescription, UrlSegment, SalePriceLabel): Id, LanguageId, Value
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'Product' AND t.Name = 'ShortDescription' AND t.LanguageId IS NOT NULL;
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'Product' AND t.Name = 'UrlSegment' AND t.LanguageId IS NOT NULL;
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'Product' AND t.Name = 'SalePriceLabel' AND t.LanguageId IS NOT NULL;

-- Category personas: CategoryId, PersonaId
SELECT cp.CategoryId, cp.PersonaId FROM CategoryPersona cp;

-- Category translations (ShortDescription): Id, LanguageId, Value
SELECT DISTINCT ON (t.ParentId, t.LanguageId) t.ParentId, t.LanguageId, COALESCE(t.TranslatedValue, '') FROM TranslationProperty t WHERE t.ParentTable = 'Category' AND t.Name = 'ShortDescription' AND t.LanguageId IS NOT NULL;

-- Categories: Id, ParentId, WebsiteId, ShortDescription, ProductSearchBoost, IsActive
SELECT cat.Id, cat.ParentId, cat.WebsiteId, COALESCE(cat.ShortDescription, ''), COALESCE(cat.SearchBoost, 0),
       cat.ActivateOn <= now() AND (cat.DeactivateOn IS NULL OR cat.DeactivateOn > now())
FROM Category cat;

-- Products' categories: ProductId, CategoryId
SELECT cp.ProductId, cp.CategoryId FROM CategoryProduct cp;

-- Queryable attribute names: Name
SELECT DISTINCT COALESCE(at.Name, '') FROM AttributeType at WHERE at.IsSearchable AND at.IsActive;

-- Attribute types: Id, Name, Label, IsFilter
SELECT at.Id, COALESCE(at.Name, ''), COALESCE(at.Label, ''), at.IsFilter FROM AttributeType at WHERE at.IsActive;

-- Categories' attribute types: CategoryId, AttributeTypeId, SortOrder
SELECT cat.CategoryId, cat.AttributeTypeId, cat.SortOrder FROM CategoryAttributeType cat WHERE cat.IsActive;

-- Attribute value translations: Keyword, LanguageId, Value
SELECT DISTINCT ON (td.Keyword, td.LanguageId) td.Keyword, td.LanguageId, COALESCE(td.Translation, '') FROM TranslationDictionary td WHERE td.Source = 'AttributeValue' AND td.Keyword IS NOT NULL;

-- Product attribute values: ProductId, AttributeValueId, AttributeTypeId, Value, SortOrder
SELECT pav.ProductId, av.Id, av.AttributeTypeId, COALESCE(av.Value, ''), av.SortOrder
FROM ProductAttributeValue pav JOIN AttributeValue av ON av.Id = pav.AttributeValueId WHERE av.IsActive;

-- Customers: CustomerNumber, CustomerId
SELECT COALESCE(cu.CustomerNumber, ''), cu.Id FROM Customer cu;

-- Purchase history within the lookback: ProductId, CustomerNumber, lines
SELECT p.Id, COALESCE(oh.CustomerNumber, ''), COUNT(*)::int
FROM OrderHistory oh
JOIN OrderHistoryLine ohl ON ohl.OrderHistoryId = oh.Id
JOIN Product p ON p.ErpNumber = ohl.ProductErpNumber
WHERE oh.OrderDate > now() - make_interval(months => @lookbackMonthsForPurchaseHistoryBoosting)
GROUP BY p.Id, oh.CustomerNumber;

-- Products
SELECT p.Id, p.IsDiscontinued, p.TrackInventory, p.VendorId, p.BrandId, p.ProductLineId,
       COALESCE(p.UnitOfMeasure, ''), COALESCE(p.UnitOfMeasureDescription, ''), COALESCE(p.Name, ''), COALESCE(p.ErpNumber, ''),
       COALESCE(p.ShortDescription, ''), p.SortOrder, COALESCE(p.SearchBoost, 0), COALESCE(p.ManufacturerItem, ''),
       COALESCE(p.BasicListPrice, 0), COALESCE(p.BasicSalePrice, 0), p.BasicSaleStartDate, p.BasicSaleEndDate,
       COALESCE(p.ShippingWeight, 0), p.ActivateOn, p.DeactivateOn,
       CONCAT_WS(' ', p.ErpNumber, p.Name, p.ManufacturerItem, p.ModelNumber, p.Sku, p.UpcCode),
       COALESCE(p.DefaultVisibility, ''), COALESCE(p.UrlSegment, ''), p.ModifiedOn, p.IsSponsored,
       COALESCE(p.ProductCode, ''), COALESCE(p.ErpDescription, ''), COALESCE(p.MetaDescription, ''), COALESCE(p.MetaKeywords, ''),
       COALESCE(p.PageTitle, ''), COALESCE(p.ModelNumber, ''), COALESCE(p.Sku, ''), COALESCE(p.UpcCode, ''), COALESCE(p.Unspsc, ''),
       COALESCE(p.PackDescription, ''), p.IsStocked, p.IsStockedAtWarehouseLevel, p.IsQuoteRequired, p.MinimumOrderQty,
       p.StyleClassId, p.StyleParentId,
       -- a product with a configuration (its ConfigurationObject) is Advanced, as the quotes' HasAdvancedConfiguration reads it
       CASE WHEN p.ConfigurationObjectId IS NOT NULL THEN 'Advanced' WHEN p.IsFixedConfiguration THEN 'Fixed' WHEN p.IsConfigured THEN 'Standard' ELSE 'None' END,
       COALESCE(p.BasicListPrice, 0),
       -- the price facet: the list price's lower bound, in steps of the power of ten of its leading digit
       CASE WHEN COALESCE(p.BasicListPrice, 0) < 1 THEN 0
            ELSE (floor(p.BasicListPrice / power(10, floor(log(p.BasicListPrice)))) * power(10, floor(log(p.BasicListPrice))))::int END,
       COALESCE(p.ContentManagerId, '00000000-0000-0000-0000-000000000000'), p.CantBuy, COALESCE(p.SalePriceLabel, ''),
       p.ActivateOn <= now() AND (p.DeactivateOn IS NULL OR p.DeactivateOn > now()), p.AllowZeroPricing, p.IndexStatus
FROM Product p;

-- Style parents none of whose styled children is active: ProductId
SELECT p.Id FROM Product p
WHERE EXISTS (SELECT 1 FROM Product c WHERE c.StyleParentId = p.Id)
  AND NOT EXISTS (SELECT 1 FROM Product c WHERE c.StyleParentId = p.Id
                  AND c.ActivateOn <= now() AND (c.DeactivateOn IS NULL OR c.DeactivateOn > now()));
