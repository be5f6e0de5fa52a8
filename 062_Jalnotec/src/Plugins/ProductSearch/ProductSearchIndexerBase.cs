/*
 * Base for product search indexers that read product data from SQL Server and pass each row to
 * subclass hooks. LoadProductsSqlLoop opens one connection, runs the build stored procedure, then
 * streams the result of AllProductQuery. For each row it calls either DeleteProductRow or
 * LoadProductRow, then calls FlushProductRows once. Only after that does it mark pending products
 * as indexed. Subclasses supply the storage behind those hooks and can add columns to the query
 * through AllProductQueryCustomFields, and ReloadProviderIndex tells the current search provider
 * that products changed.
 */
using System;
using System.Data.SqlClient;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Data.Entities;
using Microsoft.Practices.ServiceLocation;

       
namespace Jalnotec.Plugins.ProductSearch
{
	/*
	 * Base implementation used by indexes that need 
	 * a SQL loop on top their load
	 */
	[DependencyExclude]
	public abstract class ProductSearchIndexerBase : IProductSearchIndexer
	{
		public abstract void Initialize(object container);
		public abstract void BuildProductSearchIndex(Action<string> logMessage = null, bool incremental = false);
		/// <summary>
		/// Called from LoadProductsSqlLoop for each row whose product is outside its activation
		/// window or has no active category. The reader is positioned on that row, so
		/// implementations must read it before returning and must not advance it.
		/// </summary>
		protected abstract void DeleteProductRow(object context, SqlDataReader reader, string primaryId, bool incremental = false);
		/// <summary>
		/// Called for each row that passes the activation and category checks in
		/// LoadProductsSqlLoop. The context object is the same instance for every call in one loop,
		/// so implementations can buffer rows in it until FlushProductRows.
		/// </summary>
		protected abstract void LoadProductRow(object context, SqlDataReader reader, string primaryId, bool incremental = false, bool webSiteFilters = false);
		/// <summary>
		/// Called once after the reader has been fully consumed and before index statuses are
		/// reset. Anything still buffered in the context must be persisted here, or those products
		/// are marked done without being stored.
		/// </summary>
		protected abstract void FlushProductRows(object context);
		/// <summary>
		/// Reads the application setting on every access; LoadProductsSqlLoop reads it once before
		/// the row loop and passes the value to each LoadProductRow call.
		/// </summary>
		protected virtual bool EnableWebsiteSpecificFilters {
			get { return ServiceLocator.Current.GetInstance<IApplicationSettingProvider>().GetOrCreateByName<bool>("Search_WebsiteSpecificAttributes"); }
		}

		/// <summary>
		/// Extra select-list text appended to the final SELECT of the product query;
		/// AllProductQuery adds a leading comma when one is missing.
		/// </summary>
		protected virtual string AllProductQueryCustomFields {
			get { return string.Empty; }
		}

		/// <summary>
		/// Falls back to the application log when no logger delegate is given, so progress and
		/// failures are still recorded for callers that pass null.
		/// </summary>
		protected virtual void LogMessage(Action<string> logger, string message) {
			if (logger != null) {
				logger(message);
			}
			else
			{
				ApplicationLog.Info("ProductSearchIndexer", message);
			}
		}

		/// <summary>
		/// Only providers deriving from ProductSearchProviderBase are notified; any other provider
		/// type is left untouched.
		/// </summary>
		protected virtual void ReloadProviderIndex() {
			var searchProvider = ServiceLocator.Current.GetInstance<IProductSearchProvider>();
			if(searchProvider is ProductSearchProviderBase) (searchProvider as ProductSearchProviderBase).ProductsUpdated();
		}

		protected virtual void ExecuteBuildProductSearchIndex(SqlConnection conn, Action<string> logger, bool incremental) {
			var storedProcedure = "BuildProductSearchIndex";
			try {
                // If this setting lookup throws, storedProcedure keeps the default name and the
                // catch below retries with that name.
                storedProcedure = ServiceLocator.Current.GetInstance<IApplicationSettingProvider>().GetOrCreateByName<string>("BuildProductSearchIndexStoredProcedure");
				using (var sqlCommand = new SqlCommand(storedProcedure, conn)) {
					sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
					// Timeout is in seconds (five minutes), unlike the two-hour timeout used for
					// the main product query.
					sqlCommand.CommandTimeout = 300;
					sqlCommand.Parameters.Add(new SqlParameter("@Incremental", incremental ? 1 : 0));
					sqlCommand.ExecuteNonQuery();
				}
			}
			catch (Exception) {
				// Second attempt runs the same procedure without the @Incremental parameter, so a
				// procedure that takes no parameters still runs. A failure here is only logged and
				// not rethrown, so the product query still runs afterwards.
				try {
					using (var sqlCommand = new SqlCommand(storedProcedure, conn)) {
						sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
						sqlCommand.CommandTimeout = 300;
						sqlCommand.ExecuteNonQuery();
					}
				}
				catch (Exception ex) {
					LogMessage(logger, storedProcedure + " failed:" + ex.Message);
				}
			}
		}

		/// <summary>
		/// Format template: {0} receives custom select fields and {1} the product filter from
		/// AllProductQuery. Because it goes through string.Format, any literal brace added to this
		/// SQL must be doubled. The temp tables precompute per-product filters, category ancestry
		/// (up to six levels), category names per language, and published content. The final SELECT
		/// cross joins Language, so it yields one row per top-level product (StyleParentId IS NULL)
		/// per language. Each STUFF(ISNULL(list,' '),1,1,'') strips the leading CHAR(255)
		/// separator; with no matching rows the single space is stripped, giving an empty string.
		/// </summary>
		private readonly string _allProductQuery = @"
		DECLARE @dateTimeNow DateTime
		SELECT @dateTimeNow = GETDATE()
		DECLARE @defaultLanguageId NVARCHAR(50)
		SELECT @defaultLanguageId = Id FROM [Language] WITH (NOLOCK) WHERE isdefault = 1

		CREATE TABLE #Filters
		(
			LanguageId uniqueidentifier,
			StyleParentId uniqueidentifier,
			ProductId uniqueidentifier,
			Filters nvarchar(max),
			FilterNames nvarchar(max)
		)

		INSERT INTO #Filters (LanguageId,StyleParentId,ProductId,Filters,FilterNames)
		SELECT 
			l.Id,
			p.StyleParentId,
			p.Id,
			CONVERT (nvarchar(50),w.Id ) 
				+ CONVERT (nvarchar(50),av.Id ) + CHAR(254) +
				+ av.Value + CHAR(254)
				+ CONVERT (nvarchar(10),av.SortOrder ) + CHAR(254) 
				+ CONVERT (nvarchar(50),a.Id ) + CHAR(254) 
				+ a.Label + CHAR(254)
				+ CONVERT (nvarchar(10),(SELECT MAX(SortOrder) FROM CategoryAttributeType WITH (NOLOCK) WHERE AttributeTypeId = a.Id))
				AS Filters,
			CONVERT (nvarchar(50),w.Id ) + 
			COALESCE(NULLIF(td.Translation, ''),av.Value) AS FilterNames
		FROM ProductAttributeValue pav WITH (NOLOCK)
		INNER JOIN AttributeValue av WITH (NOLOCK) ON av.Id = pav.AttributeValueId
		INNER JOIN AttributeType a WITH (NOLOCK) ON av.AttributeTypeId = a.Id                    
		INNER JOIN CategoryProduct cp WITH (NOLOCK) ON cp.ProductId = pav.ProductId
		INNER JOIN CategoryAttributeType ca WITH (NOLOCK) ON ca.CategoryId = cp.CategoryId and ca.AttributeTypeId = a.Id
		INNER JOIN Category c WITH (NOLOCK) ON c.Id = cp.CategoryId
		INNER JOIN Product p WITH (NOLOCK) ON p.Id = pav.ProductId
		INNER JOIN WebSite w WITH (NOLOCK) ON w.Id = c.WebSiteId
		INNER JOIN Language l WITH (NOLOCK) ON 1 = 1
		LEFT JOIN TranslationDictionary td WITH (NOLOCK) ON td.LanguageId = l.Id AND td.Keyword = av.Value AND td.Source = 'AttributeValue'
		WHERE a.IsFilter = 1 AND a.IsActive = 1 AND ca.IsActive = 1 AND av.IsActive = 1                     
		AND c.ActivateOn <= @dateTimeNow AND (c.DeactivateOn IS NULL OR c.DeactivateOn > @dateTimeNow)
		AND p.IndexStatus <> 2
		{1}

		CREATE INDEX IDX_LanguageCode ON #Filters(LanguageId)
		CREATE INDEX IDX_ProductId ON #Filters(ProductId)
		CREATE INDEX IDX_StyleParentId ON #Filters(StyleParentId)

		CREATE TABLE #CategoryTree
		(
			ProductId uniqueidentifier,
			CategoryTree nvarchar(max)
		)

		INSERT INTO #CategoryTree (ProductId, CategoryTree)
		SELECT 
			cp.ProductId,
			case when ch1.Id is null then '' else convert(nvarchar(36), ch1.Id) end  + CHAR(255) +
			case when ch2.Id is null then '' else convert(nvarchar(36), ch2.Id) end  + CHAR(255) +
			case when ch3.Id is null then '' else convert(nvarchar(36), ch3.Id) end  + CHAR(255) +
			case when ch4.Id is null then '' else convert(nvarchar(36), ch4.Id) end  + CHAR(255) +
			case when ch5.Id is null then '' else convert(nvarchar(36), ch5.Id) end  + CHAR(255) +
			case when ch6.Id is null then '' else convert(nvarchar(36), ch6.Id) end 
			as CategoryTree
		FROM CategoryProduct cp WITH (NOLOCK)
			LEFT JOIN Category c WITH (NOLOCK) ON c.Id = cp.CategoryId
			LEFT JOIN Category ch1 WITH (NOLOCK) ON cp.CategoryId = ch1.Id
			LEFT JOIN Category ch2 WITH (NOLOCK) ON ch1.ParentId = ch2.Id
			LEFT JOIN Category ch3 WITH (NOLOCK) ON ch2.ParentId = ch3.Id
			LEFT JOIN Category ch4 WITH (NOLOCK) ON ch3.ParentId = ch4.Id	
			LEFT JOIN Category ch5 WITH (NOLOCK) ON ch4.ParentId = ch5.Id	
			LEFT JOIN Category ch6 WITH (NOLOCK) ON ch5.ParentId = ch6.Id	
		WHERE c.ActivateOn <= @dateTimeNow AND (c.DeactivateOn IS NULL OR c.DeactivateOn > @dateTimeNow)

		CREATE INDEX IDX_ProductId ON #CategoryTree(ProductId)

		CREATE TABLE #CategoryInfo
		(
			LanguageId uniqueidentifier,		
			ProductId uniqueidentifier,
			CategoryId nvarchar(40),
			WebSiteId nvarchar(40),
			ShortDescription nvarchar(max)
		)

		INSERT INTO #CategoryInfo (LanguageId, ProductId, CategoryId, WebSiteId, ShortDescription)
		SELECT  
			l.Id,
			cp.ProductId,
			CAST(c.Id AS NVARCHAR(40)) AS CategoryId,
			CAST(c.WebSiteId AS NVARCHAR(40)) AS WebSiteId,
			COALESCE(NULLIF(tp.TranslatedValue,''), c.ShortDescription)	AS ShortDescription
		FROM Category c WITH (NOLOCK)
		INNER JOIN CategoryProduct cp WITH (NOLOCK) ON cp.CategoryId = c.Id
		INNER JOIN Product p WITH (NOLOCK) ON p.Id = cp.ProductId
		INNER JOIN Language l WITH (NOLOCK) ON 1 = 1        
		LEFT JOIN TranslationProperty tp ON tp.ParentId = c.Id AND tp.LanguageId = l.Id AND tp.Name = 'ShortDescription'
		WHERE c.ActivateOn <= @dateTimeNow AND (c.DeactivateOn IS NULL OR c.DeactivateOn > @dateTimeNow)
		AND p.IndexStatus <> 2
		{1}

		CREATE INDEX IDX_ProductId ON #CategoryInfo(LanguageId, ProductId)


		CREATE TABLE #ProductContent 
		(
			LanguageCode nvarchar(50),		
			ProductId uniqueidentifier,
			Html nvarchar(max)
		)

		INSERT INTO #ProductContent (LanguageCode, ProductId, Html)
		SELECT
			l.LanguageCode,
			p.Id,
			(SELECT TOP 1 
				c.Html 
			FROM [Content] c WITH (NOLOCK) 
			WHERE c.ContentManagerId = p.ContentManagerId AND NOT c.PublishToProductionOn IS NULL AND c.PublishToProductionOn <= @dateTimeNow
			AND (c.LanguageId = l.Id or c.LanguageId = @defaultLanguageId)		    
				ORDER BY
					CASE WHEN c.LanguageId = l.Id THEN 0 ELSE 1 END, 
					c.PublishToProductionOn DESC) 
			AS Html
		FROM Product p WITH (NOLOCK)
		JOIN ContentManager cm WITH (NOLOCK) ON cm.Id = p.ContentManagerId
		JOIN Language l WITH (NOLOCK) ON 1 = 1
		WHERE p.IndexStatus <> 2
		{1}

		CREATE INDEX IDX_ProductId ON #ProductContent(LanguageCode, ProductId)

		CREATE TABLE #SpecificationContent 
		(
			LanguageCode nvarchar(50),		
			ProductId uniqueidentifier,			
			Html nvarchar(max)
		)

		INSERT INTO #SpecificationContent (LanguageCode, ProductId, Html)
		SELECT
			l.LanguageCode,
			ps.ProductId,
			(SELECT TOP 1 
				c.Html 
			FROM [Content] c WITH (NOLOCK) 
			WHERE c.ContentManagerId = s.ContentManagerId AND NOT c.PublishToProductionOn IS NULL AND c.PublishToProductionOn <= @dateTimeNow
			AND (c.LanguageId = l.Id or c.LanguageId = @defaultLanguageId)		    
				ORDER BY
					CASE WHEN c.LanguageId = l.Id THEN 0 ELSE 1 END, 
					c.PublishToProductionOn DESC) 
			AS Html
		FROM Specification s WITH (NOLOCK)
		JOIN ProductSpecification ps WITH (NOLOCK) ON ps.SpecificationId = s.Id
		JOIN Product p WITH (NOLOCK) ON p.Id = ps.ProductId
		JOIN Language l WITH (NOLOCK) ON 1 = 1
		WHERE p.IndexStatus <> 2
		{1}

		CREATE INDEX IDX_ProductId ON #SpecificationContent(LanguageCode, ProductId)

		SELECT 
			l.LanguageCode,
			p.Id,
            p.Id AS ProductId,
			p.Name,
			p.ERPNumber,                      
			ISNULL(NULLIF(ptp.TranslatedValue,''), ISNULL(NULLIF(p.ShortDescription,''), p.erpdescription)) as ShortDescription, 
			SortOrder = CASE p.SortOrder WHEN 0 THEN 99999 ELSE p.SortOrder END,
			p.ManufacturerItem,
			p.MediumImagePath,
			p.SmallImagePath,
			p.UnitOfMeasure,
			p.BasicListPrice, 
			p.BasicSalePrice, 
			p.BasicSaleStartDate,
			p.BasicSaleEndDate,
			p.ShippingWeight,
			p.ActivateOn, 
			p.DeactivateOn, 
			p.SearchLookup,
			p.RestrictionGroupId,
            p.UrlSegment,
            p.ModifiedOn,
			(CASE 
				WHEN NOT p.BasicSaleStartDate IS NULL AND p.BasicSaleStartDate < @dateTimeNow AND (p.BasicSaleEndDate IS NULL OR p.BasicSaleEndDate > @dateTimeNow) THEN p.BasicSalePrice
				ELSE p.BasicListPrice
			END) AS Price,
			(CASE WHEN NOT p.BasicListPrice = 0 THEN 					
				(CASE WHEN NOT p.BasicSaleStartDate IS NULL AND p.BasicSaleStartDate < @dateTimeNow AND (p.BasicSaleEndDate IS NULL OR p.BasicSaleEndDate > @dateTimeNow) THEN 						
					(CASE WHEN p.BasicSalePrice >= 10 THEN
						CAST(p.BasicSalePrice - p.BasicSalePrice % POWER(10,ROUND(LOG10(p.BasicSalePrice),0,1))as int) 
					ELSE 0 END)
				ELSE
					(CASE WHEN p.BasicListPrice >= 10 THEN
						CAST(p.BasicListPrice - p.BasicListPrice % POWER(10,ROUND(LOG10(p.BasicListPrice),0,1))as int) 
					ELSE 0 END)
				END)
			ELSE null
			END) AS PriceFacet,
			STUFF(
				ISNULL(
					(SELECT  
						CHAR(255) + c.CategoryId + c.WebSiteId + c.ShortDescription AS [text()]
					FROM #CategoryInfo c
					WHERE c.LanguageId = l.Id AND c.ProductId = p.Id
					FOR XML PATH ('')), 
					' '), 
				1, 1, '') AS Categories,
			STUFF(
				ISNULL(
					(SELECT 
						CHAR(255) + c.ShortDescription AS [text()]
					FROM #CategoryInfo c
					WHERE c.LanguageId = l.Id AND c.ProductId = p.Id
					FOR XML PATH ('')),
					' '), 
				1, 1, '') AS CategoryNames,
			STUFF(
				ISNULL(
					(SELECT 
						CHAR(255) + CategoryTree AS [text()]
					FROM #CategoryTree ct
					WHERE ct.ProductId = p.Id
					FOR XML PATH ('')),
					 ' '), 
				1, 1, '') AS CategoryTree,
			STUFF(
				ISNULL(
					(SELECT 
						CHAR(255) + c.WebSiteId AS [text()]
					FROM #CategoryInfo c
					WHERE c.LanguageId = l.Id AND c.ProductId = p.Id
					FOR XML PATH ('')),
					' '), 
				1, 1, '') AS Websites,
			STUFF(
				ISNULL(
					(SELECT DISTINCT 
						CHAR(255) + Filters AS [text()]
					FROM #Filters f
					WHERE f.LanguageId = l.Id AND (f.ProductId = p.Id OR f.StyleParentId = p.Id)
					FOR XML PATH ('')),
					' '),
				1, 1, '') AS Filters,
			STUFF(
				ISNULL(
					(SELECT DISTINCT 
						CHAR(255) + FilterNames AS [text()]
					FROM #Filters f
					WHERE f.LanguageId = l.Id AND (f.ProductId = p.Id OR f.StyleParentId = p.Id)
					FOR XML PATH ('')),
					' '),
				1, 1, '') AS FilterNames,
			STUFF(
				ISNULL(
					(SELECT
						CHAR(255) + sp.Name + CHAR(255) + sp.ERPNumber + CHAR(255) + sp.ManufacturerItem + CHAR(255) + stv.Value + CHAR(255) + st.Name + CHAR(255) + st.Description AS [text()]
					FROM Product sp WITH (NOLOCK)
					INNER JOIN StyleTraitValueProduct stvp WITH (NOLOCK) on stvp.ProductId = sp.Id
					INNER JOIN StyleTraitValue stv WITH (NOLOCK) on stv.Id = stvp.StyleTraitValueId
					INNER JOIN StyleTrait st WITH (NOLOCK) on st.Id = stv.StyleTraitId
					WHERE sp.StyleParentId = p.Id 
					FOR XML PATH ('')),
					' '),
				1, 1, '') AS StyledChildren,
			STUFF(
				ISNULL(
					(SELECT 
						CHAR(255) + CAST(cp.CustomerId AS NVARCHAR(40)) + cp.Name AS [text()]
					FROM CustomerProduct cp WITH (NOLOCK)
					WHERE cp.ProductId = p.Id
					FOR XML PATH ('')), 
					' '), 
				1, 1, '') AS CustomerNames,
			STUFF(
				ISNULL(
					(SELECT 
						CHAR(255) + CAST(cp.CustomerId AS NVARCHAR(40)) AS [text()]
					FROM CustomerProduct cp WITH (NOLOCK)
					WHERE cp.ProductId = p.Id
					FOR XML PATH ('')),
					' '),
				1, 1, '') AS Customers,
			ISNULL(pc.Html,	' ') AS Content,
			ISNULL(
				(SELECT 
					' ' + c.Html AS [text()] FROM #SpecificationContent c
				WHERE c.LanguageCode = l.LanguageCode AND c.ProductId = p.Id
				FOR XML PATH ('')),
				' ') AS Specifications
			{0} -- AllProductQueryCustomFields
			FROM Product p WITH (NOLOCK) 
			JOIN Language l WITH (NOLOCK) ON 1 = 1
			LEFT JOIN TranslationProperty ptp WITH (NOLOCK) ON ptp.LanguageId = l.Id AND ptp.ParentId = p.Id AND ptp.Name = 'ShortDescription'
			LEFT JOIN #ProductContent pc ON pc.LanguageCode = l.LanguageCode AND pc.ProductId = p.Id
			WHERE p.StyleParentId IS NULL            
			AND p.IndexStatus <> 2
			{1}

			DROP TABLE #Filters
			DROP TABLE #CategoryTree
			DROP TABLE #CategoryInfo
			DROP TABLE #ProductContent
			DROP TABLE #SpecificationContent
			";

		/// <summary>
		/// Returns the number of rows processed, counting deleted rows as well as loaded ones. Any
		/// exception is logged and rethrown after the connection is closed, and the index statuses
		/// are then left unchanged.
		/// </summary>
		protected virtual int LoadProductsSqlLoop(object context, Action<string> logger, bool incremental) {
			// Local time from the provider is used for the activation checks below, while
			// startedOn is a UTC offset value compared against product modification times.
			var dateTimeNow = DateTimeProvider.Current.Now;
			var startedOn = DateTimeOffset.UtcNow;
			int loop = 0;
			using (var conn = new SqlConnection(ConnectionStringProvider.Current.ConnectionString)) {
				conn.Open();
				try {
					// Runs before the product query on the same connection, so the query sees
					// whatever the stored procedure prepared.
					ExecuteBuildProductSearchIndex(conn, logger, incremental);
					bool webSiteFilters = EnableWebsiteSpecificFilters;
					// The incremental query filters only on IndexStatus = 1 and not on dates, so
					// it can return products outside their activation window; the checks in the
					// loop delete those rows.
					var sqlCommand = new SqlCommand(AllProductQuery(incremental), conn) {CommandTimeout = 7200};
					var reader = sqlCommand.ExecuteReader();					
					while (reader.Read()) {	
						// Key combines lowercased product id and language code. For example,
						// product id "AB12" with code "EN-us" gives "ab12en-us", so each language
						// version is a separate index entry.
						var primaryId = reader["productid"].ToString().ToLower() + reader["languagecode"].ToString().ToLower();
						var activateOn = Convert.ToDateTime(reader["ActivateOn"]);
						var deactiveOn = reader["DeactivateOn"] == DBNull.Value ? DateTime.MaxValue : Convert.ToDateTime(reader["DeactivateOn"]);
						// An empty Categories value means no active category links the product in
						// that language. Because of the STUFF/ISNULL pattern in the query, it
						// arrives as an empty string, and such products are removed rather than
						// indexed.
						if (activateOn > dateTimeNow || deactiveOn < dateTimeNow || string.IsNullOrWhiteSpace(reader["categories"].ToString())) {
							loop++;
							this.DeleteProductRow(context, reader, primaryId, incremental);
							continue;
						}

						this.LoadProductRow(context, reader, primaryId, incremental, webSiteFilters);
						loop++;
						// Progress is logged every 20000 rows (20000, 40000, ...), and the final
						// total is logged after the loop.
						if (loop % 20000 == 0) LogMessage(logger, "Search indexed " + loop + " rows.");
					}


					LogMessage(logger, "Search indexed " + loop + " rows.");
					// Flush comes before the status update below, so buffered rows are stored
					// before their products stop being pending.
					FlushProductRows(context);
                                      
					// The reader has to be closed before another command runs on this connection,
					// since SqlClient allows only one open reader per connection unless multiple
					// active result sets are enabled.
					reader.Close();                                        
					// Pending products are marked done only after every row has been loaded and
					// flushed. An exception before this point leaves them at status 1, so the next
					// incremental run picks them up again, as it does one changed after this run began.
					sqlCommand = new SqlCommand("update product set indexstatus = 0 where indexstatus = 1 and modifiedon < @startedOn", conn) { CommandTimeout = 300 };
					sqlCommand.Parameters.AddWithValue("startedOn", startedOn);
					sqlCommand.ExecuteNonQuery();
				} catch (Exception e) {
					// Logs under the concrete subclass name, then rethrows so the caller sees the
					// failure; the finally block still closes the connection.
					ApplicationLog.Error(this.GetType().Name, e.Message, e);
					throw;
				} finally {					
					conn.Close();
				}
			}

			return loop;
		}

		/// <summary>
		/// Builds the final SQL from the template. Custom fields " p.Foo " become ", p.Foo";
		/// ",p.Foo" is kept as is; blank text adds nothing.
		/// </summary>
		protected virtual string AllProductQuery(bool incremental) {
			var customFields = AllProductQueryCustomFields.Trim();
			if(!customFields.IsBlank() && !customFields.StartsWith(",")) {
				customFields = ", " + customFields;
			}
			// Full builds index only products active at query time, while incremental builds take
			// every product with IndexStatus = 1. Both still exclude IndexStatus 2 through the
			// template, and the same clause is substituted into every temp-table insert as well as
			// the final SELECT.
			var whereClauseForDates = incremental ? " AND p.IndexStatus = 1" : " AND p.ActivateOn <= @dateTimeNow AND (p.DeactivateOn IS NULL OR p.DeactivateOn > @dateTimeNow)";
			return string.Format(_allProductQuery, customFields, whereClauseForDates);
		}
	}
}
