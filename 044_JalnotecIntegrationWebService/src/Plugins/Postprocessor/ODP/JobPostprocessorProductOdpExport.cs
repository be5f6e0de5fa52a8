/*
 * Hands the base class the name "odp_products" and two queries, one for SQL Server and one for
 * PostgreSQL, that give one row per product. Each row holds the product's id, name, sku, parent,
 * price, upc, brand, first static image and the full path of its primary category. The class is
 * tagged with the dependency name ProductOdpExport.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.SystemSetting.Groups.Integration;

namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.ODP
{
    [DependencyName("ProductOdpExport")]

    public class JobPostprocessorProductOdpExport : JobPostprocessorBaseOdpExport
    {
        public JobPostprocessorProductOdpExport(OdpIntegrationSettings odpIntegrationSettings, IConnectionStringProvider connectionStringProvider) : base(odpIntegrationSettings, connectionStringProvider)
        {
        }

        /// <summary>
        /// A bare name, with no directory or extension.
        /// </summary>
        protected override string CsvFilePath => "odp_products";

        /// <summary>
        /// The outer select keeps only rank 1 from both rankings, or a null rank. So a product
        /// appears once, and a product with no category link still appears with a null category.
        /// image_url takes the static image with the lowest sortOrder that has some non-empty path.
        /// It prefers the medium path, then the large, then the small.
        /// </summary>
        protected override string GetQuery()
        {
            // ParentCTE walks each category up its parent chain. It keeps the starting category's
            // Id and website and prefixes each ancestor's name, so Saws (Id 7) under Tools yields
            // "Saws" and then "Tools > Saws". OrderedCategoryCTE puts the website name in front
            // and ranks each Id's paths longest first, so RowNum 1 is the path from the root.
            // RankedCategories ranks each product's category links with the primary one first;
            // non-primary links that tie have no set order.
            return @"
WITH ParentCTE AS (
    SELECT 
        c.Id, 
        c.Name, 
        c.ParentId, 
        CAST(c.Name AS NVARCHAR(MAX)) AS FullPath,
        w.Name AS WebsiteName
    FROM 
        Category c
    LEFT JOIN
        Website w ON c.WebsiteId = w.Id
    
    UNION ALL

    SELECT 
        c.Id, 
        p.Name, 
        p.ParentId, 
        CAST(p.Name + ' > ' + c.FullPath AS NVARCHAR(MAX)) AS FullPath,
        c.WebsiteName
    FROM 
        Category p
    INNER JOIN 
        ParentCTE c ON p.Id = c.ParentId
),
OrderedCategoryCTE AS (
    SELECT
        Id,
        WebsiteName + ISNULL(' > ' + FullPath, '') AS FullPath,
        ROW_NUMBER() OVER (PARTITION BY Id ORDER BY LEN(FullPath) DESC) AS RowNum
    FROM
        ParentCTE
),
RankedCategories AS (
    SELECT 
        cp.ProductId,
        cp.CategoryId,
        ROW_NUMBER() OVER (PARTITION BY cp.ProductId ORDER BY cp.IsPrimaryCategory DESC) AS RowNum
    FROM 
        CategoryProduct cp
)
SELECT 
    prod.Id as product_id,
    prod.ShortDescription as name,
    prod.Sku as sku,
    prod.StyleParentId as parent_product_id,
    prod.BasicListPrice as price,
    prod.UPCCode as upc,
    b.name as brand,
    (SELECT TOP 1 
        (CASE 
            WHEN (MediumImagePath IS NOT NULL AND MediumImagePath <> '') THEN MediumImagePath
            WHEN (LargeImagePath IS NOT NULL AND LargeImagePath <> '') THEN LargeImagePath
            WHEN (SmallImagePath IS NOT NULL AND SmallImagePath <> '') THEN SmallImagePath
            ELSE NULL
        END)
        FROM productImage pi 
        WHERE pi.productId = prod.Id AND ImageType = 'static' AND (MediumImagePath <> '' OR LargeImagePath <> '' OR SmallImagePath <> '')
        ORDER BY pi.sortOrder) AS image_url,
    cp.FullPath AS category    
    FROM [dbo].[Product] as prod
    LEFT JOIN [dbo].[Brand] as b on prod.BrandId = b.Id    
    LEFT JOIN RankedCategories as rc on prod.Id = rc.ProductId    
    LEFT JOIN OrderedCategoryCTE as cp on rc.CategoryId = cp.Id
    where (rc.RowNum = 1 OR rc.RowNum IS NULL) AND (cp.RowNum = 1 OR cp.RowNum IS NULL)
";
        }

        /// <summary>
        /// The same rows on PostgreSQL.
        /// </summary>
        protected override string GetPostgreSqlQuery()
        {
            // Same logic as the SQL Server text. It uses WITH RECURSIVE, || with COALESCE instead
            // of + with ISNULL, length instead of LEN, and LIMIT 1 instead of TOP 1.
            return @"
WITH RECURSIVE ParentCTE AS (
    SELECT c.Id, c.Name, c.ParentId, CAST(c.Name AS text) AS FullPath, w.Name AS WebsiteName
    FROM Category c LEFT JOIN Website w ON c.WebsiteId = w.Id
    UNION ALL
    SELECT c.Id, p.Name, p.ParentId, CAST(p.Name || ' > ' || c.FullPath AS text) AS FullPath, c.WebsiteName
    FROM Category p INNER JOIN ParentCTE c ON p.Id = c.ParentId
),
OrderedCategoryCTE AS (
    SELECT Id, WebsiteName || COALESCE(' > ' || FullPath, '') AS FullPath,
        ROW_NUMBER() OVER (PARTITION BY Id ORDER BY length(FullPath) DESC) AS RowNum
    FROM ParentCTE
),
RankedCategories AS (
    SELECT cp.ProductId, cp.CategoryId, ROW_NUMBER() OVER (PARTITION BY cp.ProductId ORDER BY cp.IsPrimaryCategory DESC) AS RowNum
    FROM CategoryProduct cp
)
SELECT prod.Id as product_id, prod.ShortDescription as name, prod.Sku as sku, prod.StyleParentId as parent_product_id, prod.BasicListPrice as price,
    prod.UPCCode as upc, b.name as brand,
    (SELECT (CASE
            WHEN (MediumImagePath IS NOT NULL AND MediumImagePath <> '') THEN MediumImagePath
            WHEN (LargeImagePath IS NOT NULL AND LargeImagePath <> '') THEN LargeImagePath
            WHEN (SmallImagePath IS NOT NULL AND SmallImagePath <> '') THEN SmallImagePath
            ELSE NULL
        END)
        FROM productImage pi
        WHERE pi.productId = prod.Id AND ImageType = 'static' AND (MediumImagePath <> '' OR LargeImagePath <> '' OR SmallImagePath <> '')
        ORDER BY pi.sortOrder LIMIT 1) AS image_url,
    cp.FullPath AS category
    FROM dbo.Product as prod
    LEFT JOIN dbo.Brand as b on prod.BrandId = b.Id
    LEFT JOIN RankedCategories as rc on prod.Id = rc.ProductId
    LEFT JOIN OrderedCategoryCTE as cp on rc.CategoryId = cp.Id
    where (rc.RowNum = 1 OR rc.RowNum IS NULL) AND (cp.RowNum = 1 OR cp.RowNum IS NULL)
";
        }
    }
}
