-- A product's categories (Product.Categories, many-to-many over CategoryProduct) are linked by EF6, which writes
-- only the two ids; IsPrimaryCategory, not null in the schema from the mappings, takes false for such a link.
ALTER TABLE dbo.categoryproduct ALTER COLUMN isprimarycategory SET DEFAULT false;
