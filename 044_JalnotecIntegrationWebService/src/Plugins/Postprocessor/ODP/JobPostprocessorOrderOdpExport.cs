/*
 * Defines the order export plugin for the ODP export base class, with output named odp_orders. It
 * supplies a SQL Server query and a PostgreSQL query that flatten orders into one row per order
 * line. Each row repeats the order's totals, coupon codes, bill-to contact, business id and two
 * joined address strings, next to that line's product, quantity, prices and SKU. The two queries
 * differ only in date, string-aggregation and concatenation syntax.
 */
namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.ODP
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Core.Interfaces.Providers;

    /// <summary>
    /// The string key this class is registered under, separate from the class name.
    /// </summary>
    [DependencyName("OrderOdpExport")]
    public class JobPostprocessorOrderOdpExport : JobPostprocessorBaseOdpExport
    {
        public JobPostprocessorOrderOdpExport(OdpIntegrationSettings odpIntegrationSettings, IConnectionStringProvider connectionStringProvider) : base(odpIntegrationSettings, connectionStringProvider)
        {}

        /// <summary>
        /// A bare name with no folder or file extension.
        /// </summary>
        protected override string CsvFilePath => "odp_orders";
        /// <summary>
        /// Rows are per order line. The inner joins drop any line whose order has no OrderHistory
        /// row with a matching WebOrderNumber, and any line whose product is missing. Three
        /// statuses pass the WHERE clause, but action is 'purchase' only for Submitted, so Punchout
        /// and ReadyForPickup rows have a null action. Order-level columns repeat on every line of
        /// the same order. The currency_ and item_currency_ columns hold the same values as their
        /// plain counterparts.
        /// </summary>
        protected override string GetQuery()
        {
            // ts is whole seconds since 1970-01-01, so a ModifiedOn of 1970-01-02 00:00 gives
            // 86400. The discount column adds OrderDiscountAmount and ProductDiscountAmount, and
            // subtotal subtracts ProductDiscountAmount from ProductTotal. For example, 200 with
            // discounts of 15 and 5 gives a discount of 20 and a subtotal of 195. The
            // item_discount is regular minus net, so 100 minus 80 gives 20. The coupon_code is
            // built by FOR XML PATH, which joins the order's distinct non-empty promo codes as
            // ',A,B', and STUFF then removes the first character to give 'A,B'. With no codes it
            // is null. In the addresses, each part after the first carries its comma inside
            // ISNULL, so a null part drops together with its comma.
            return @"
SELECT DISTINCT
    CO.Id AS order_id,
    CASE 
        WHEN CO.Status = 'Submitted' THEN 'purchase'
    END AS action,
    DATEDIFF(SECOND, {d '1970-01-01'}, CO.ModifiedOn) AS ts,

    -- Total order prices
    CO.OrderTotal AS total,
    OH.OrderDiscountAmount + OH.ProductDiscountAmount AS discount,
    OH.ProductTotal - OH.ProductDiscountAmount AS subtotal,
    CO.TaxAmount AS tax,
    CO.ShippingCharges AS shipping,

    -- Total order prices with currency
    CO.OrderTotal AS currency_total,
    OH.OrderDiscountAmount + OH.ProductDiscountAmount AS currency_discount,
    OH.ProductTotal - OH.ProductDiscountAmount AS currency_subtotal,
    CO.TaxAmount AS currency_tax,
    CO.ShippingCharges AS currency_shipping,

     -- Coupon code logic (can be based on OrderLine or Order)
    COALESCE(
    (
        SELECT STUFF((
            SELECT ',' + DistinctPromoCodes.PromoCode
            FROM (
                SELECT DISTINCT P2.PromoCode
                FROM [dbo].[CustomerOrderPromotion] COP2
                LEFT JOIN [dbo].[Promotion] P2 ON COP2.PromotionId = P2.Id
                WHERE COP2.CustomerOrderId = OL.CustomerOrderId AND P2.PromoCode IS NOT NULL AND P2.PromoCode <> ''
                ) AS DistinctPromoCodes
                FOR XML PATH(''), TYPE
            ).value('.', 'NVARCHAR(MAX)'), 1, 1, '')
        ), NULL
    ) AS coupon_code,

    -- BT information
    CO.BTFirstName AS first_name,
    CO.BTLastName AS last_name,
    CO.BTEmail AS email,
    CO.BTPhone AS phone,
    CO.BTCompanyName AS name,

    -- Busniness map by customer id
    CO.CustomerId AS business_id,

    -- Addresses mapping
    LTRIM(
    ISNULL(C.Address1, '') + 
    ISNULL(',' + C.Address2, '') + 
    ISNULL(',' + C.City, '') + 
    ISNULL(',' + CS.Name, '') + 
    ISNULL(',' + C.PostalCode, '') + 
    ISNULL(',' + CC.Name, '')
    ) AS bill_address,

    LTRIM(
    ISNULL(SC.Address1, '') + 
    ISNULL(',' + SC.Address2, '') + 
    ISNULL(',' + SC.City, '') + 
    ISNULL(',' + SCS.Name, '') + 
    ISNULL(',' + SC.PostalCode, '') + 
    ISNULL(',' + SCC.Name, '')
    ) AS ship_address,

    -- Order lines
    OL.ProductId AS item_product_id,
    OL.QtyOrdered AS item_quantity,
    OL.WarehouseId as item_warehouse_id,
    
    -- Order lines prices
    OL.TotalRegularPrice AS item_price,
    OL.TotalRegularPrice - OL.TotalNetPrice AS item_discount,
    OL.TotalNetPrice AS item_subtotal,
    OL.UnitCost as item_unit_cost,
    OL.NetPriceWithVat as item_net_price_with_vat,
    OL.UnitPriceWithVat as item_unit_price_with_vat,
    OL.TaxAmount as item_tax_amount,


    -- Order lines prices with currencies
    OL.TotalRegularPrice AS item_currency_price,
    OL.TotalRegularPrice - OL.TotalNetPrice AS item_currency_discount,
    OL.TotalNetPrice AS item_currency_subtotal,
    OL.UnitCost as item_currency_unit_cost,
    OL.NetPriceWithVat as item_currency_net_price_with_vat,
    OL.UnitPriceWithVat as item_currency_unit_price_with_vat,
    OL.TaxAmount as item_currency_tax_amount,
    
    PR.SKU AS item_sku,
    CU.CurrencyCode AS currency

FROM 
    [dbo].[OrderLine] OL
JOIN 
    [dbo].[CustomerOrder] CO ON CO.Id = OL.CustomerOrderId
JOIN 
    [dbo].[OrderHistory] OH ON CO.OrderNumber = OH.WebOrderNumber
LEFT JOIN 
    [dbo].[Customer] C ON CO.CustomerId = C.Id
LEFT JOIN 
    [dbo].[Country] CC ON C.CountryId = CC.Id
LEFT JOIN 
    [dbo].[State] CS ON C.StateId = CS.Id
LEFT JOIN 
    Currency CU ON CO.CurrencyId = CU.Id
LEFT JOIN 
    [dbo].[Customer] SC ON CO.ShipToId = SC.Id
LEFT JOIN 
    [dbo].[Country] SCC ON SC.CountryId = SCC.Id
LEFT JOIN 
    [dbo].[State] SCS ON SC.StateId = SCS.Id
JOIN Product PR ON OL.ProductId = PR.Id

WHERE CO.Status IN ('Submitted', 'Punchout', 'ReadyForPickup')
ORDER BY CO.Id;
";
        }

        /// <summary>
        /// The same rows on PostgreSQL.
        /// </summary>
        protected override string GetPostgreSqlQuery()
        {
            // Follows GetQuery column for column. EXTRACT(EPOCH) cast to bigint replaces DATEDIFF.
            // string_agg replaces STUFF with FOR XML and also yields null when no codes match. The
            // || operator with COALESCE replaces + with ISNULL. Because ',' || NULL is null in
            // PostgreSQL, a missing address part still drops together with its comma.
            return @"
SELECT DISTINCT
    CO.Id AS order_id,
    CASE WHEN CO.Status = 'Submitted' THEN 'purchase' END AS action,
    CAST(EXTRACT(EPOCH FROM CO.ModifiedOn) AS bigint) AS ts,
    CO.OrderTotal AS total,
    OH.OrderDiscountAmount + OH.ProductDiscountAmount AS discount,
    OH.ProductTotal - OH.ProductDiscountAmount AS subtotal,
    CO.TaxAmount AS tax,
    CO.ShippingCharges AS shipping,
    CO.OrderTotal AS currency_total,
    OH.OrderDiscountAmount + OH.ProductDiscountAmount AS currency_discount,
    OH.ProductTotal - OH.ProductDiscountAmount AS currency_subtotal,
    CO.TaxAmount AS currency_tax,
    CO.ShippingCharges AS currency_shipping,
    (SELECT string_agg(DistinctPromoCodes.PromoCode, ',')
        FROM (
            SELECT DISTINCT P2.PromoCode
            FROM dbo.CustomerOrderPromotion COP2
            LEFT JOIN dbo.Promotion P2 ON COP2.PromotionId = P2.Id
            WHERE COP2.CustomerOrderId = OL.CustomerOrderId AND P2.PromoCode IS NOT NULL AND P2.PromoCode <> ''
        ) AS DistinctPromoCodes
    ) AS coupon_code,
    CO.BTFirstName AS first_name,
    CO.BTLastName AS last_name,
    CO.BTEmail AS email,
    CO.BTPhone AS phone,
    CO.BTCompanyName AS name,
    CO.CustomerId AS business_id,
    LTRIM(COALESCE(C.Address1, '') || COALESCE(',' || C.Address2, '') || COALESCE(',' || C.City, '') || COALESCE(',' || CS.Name, '') || COALESCE(',' || C.PostalCode, '') || COALESCE(',' || CC.Name, '')) AS bill_address,
    LTRIM(COALESCE(SC.Address1, '') || COALESCE(',' || SC.Address2, '') || COALESCE(',' || SC.City, '') || COALESCE(',' || SCS.Name, '') || COALESCE(',' || SC.PostalCode, '') || COALESCE(',' || SCC.Name, '')) AS ship_address,
    OL.ProductId AS item_product_id,
    OL.QtyOrdered AS item_quantity,
    OL.WarehouseId as item_warehouse_id,
    OL.TotalRegularPrice AS item_price,
    OL.TotalRegularPrice - OL.TotalNetPrice AS item_discount,
    OL.TotalNetPrice AS item_subtotal,
    OL.UnitCost as item_unit_cost,
    OL.NetPriceWithVat as item_net_price_with_vat,
    OL.UnitPriceWithVat as item_unit_price_with_vat,
    OL.TaxAmount as item_tax_amount,
    OL.TotalRegularPrice AS item_currency_price,
    OL.TotalRegularPrice - OL.TotalNetPrice AS item_currency_discount,
    OL.TotalNetPrice AS item_currency_subtotal,
    OL.UnitCost as item_currency_unit_cost,
    OL.NetPriceWithVat as item_currency_net_price_with_vat,
    OL.UnitPriceWithVat as item_currency_unit_price_with_vat,
    OL.TaxAmount as item_currency_tax_amount,
    PR.SKU AS item_sku,
    CU.CurrencyCode AS currency
FROM dbo.OrderLine OL
JOIN dbo.CustomerOrder CO ON CO.Id = OL.CustomerOrderId
JOIN dbo.OrderHistory OH ON CO.OrderNumber = OH.WebOrderNumber
LEFT JOIN dbo.Customer C ON CO.CustomerId = C.Id
LEFT JOIN dbo.Country CC ON C.CountryId = CC.Id
LEFT JOIN dbo.State CS ON C.StateId = CS.Id
LEFT JOIN Currency CU ON CO.CurrencyId = CU.Id
LEFT JOIN dbo.Customer SC ON CO.ShipToId = SC.Id
LEFT JOIN dbo.Country SCC ON SC.CountryId = SCC.Id
LEFT JOIN dbo.State SCS ON SC.StateId = SCS.Id
JOIN Product PR ON OL.ProductId = PR.Id
WHERE CO.Status IN ('Submitted', 'Punchout', 'ReadyForPickup')
ORDER BY CO.Id
";
        }
    }
}
