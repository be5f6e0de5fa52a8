/*
 * At startup, and only when the DataConnect settings group is enabled, this defines five export
 * jobs for customers, orders, products, salespeople and shipments on one internal integration
 * connection. Each builder creates a job definition through the base class and then adds numbered
 * steps. Every step carries a SQL select list, a FROM clause and an optional WHERE filter, which
 * together decide which rows and columns get exported. The five builders share the unit of work,
 * and Run calls Save once after all of them. Several steps repeat the same rule for the order
 * number, so rows from different steps share a matching key.
 */
using System.Linq;
using System.Web.Http;
using Jalnotec.Core.Enums;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Integration;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.WebService.SystemSettings;
using Owin;

namespace Jalnotec.Integration.WebService.StartupTasks
{
    [BootStrapperOrder(11)]
    public class CreateDataConnectJobsStartupTask : CreateIntegrationJobsBase
    {
        public CreateDataConnectJobsStartupTask(IUnitOfWorkFactory unitOfWorkFactory, IIntegrationJobSchedulingService integrationJobSchedulingService) : base(unitOfWorkFactory, integrationJobSchedulingService)
        {
        }

        public override void Run(IAppBuilder app, HttpConfiguration config)
        {
            var dataConnectSettings = SettingsGroupProvider.Current.Get<DataConnectSettings>();

            // When the feature is off, Run returns before any connection or job is created, and
            // nothing is saved.
            if (!dataConnectSettings.Enabled)
            {
                return;
            }

            // A single connection is created here and passed to all five job definitions.
            var connection = CreateInternalIntegrationConnection();

            CreateDataConnectCustomerIntegrationJob(connection);
            CreateDataConnectOrderIntegrationJob(connection);
            CreateDataConnectProductIntegrationJob(connection);
            CreateDataConnectSalespersonIntegrationJob(connection);
            CreateDataConnectShipmentIntegrationJob(connection);

            // Everything the builders added is saved by this one call, after the last builder has
            // finished.
            UnitOfWork.Save();
        }

        private void CreateDataConnectCustomerIntegrationJob(IntegrationConnection connection)
        {
            var jobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            const string jobDescription = "Customer Refresh to DataConnect";
            var jobDefinition = AddJobDefinition(
                JobDefinitionStandardJobName.DataConnectCustomerRefresh,
                connection,
                "None",
                "None",
                "DataConnect",
                jobDefinitionRepository,
                JobDefinitionType.Export,
                jobDescription);

            // The subquery turns PrimarySalespersonId into a salesperson number, and gives an
            // empty string when no salesperson matches, so the column is never NULL from that
            // lookup.
            var fields = "CustomerNumber,CompanyName as CustomerName,Attention as ContactName,Address1 as AddressLine1,Address2 as AddressLine2,Address3 as AddressLine3,City,State as StateProvince,PostalCode,Country,Phone as PhoneNumber,Email as ContactEmail,ISNULL((SELECT SalespersonNumber from Salesperson where Id = Customer.PrimarySalespersonId),'') as PrimarySalespersonNumber,IsActive,EndUserType as CustomerType";

            // The filter ParentId IS NULL limits step 1 to top-level customers.
            AddJobDefinitionStep(jobDefinition, 1, "Customer", "Customer", fields, "Customer", "ParentId IS NULL");

            // Step 2 reads the same Customer table but keeps only rows that have a parent,
            // exporting them as locations keyed by CustomerNumber plus CustomerSequence.
            fields = "CustomerNumber,CustomerSequence as LocationNumber,CompanyName as LocationName,Attention as ContactName,Address1 as AddressLine1,Address2 as AddressLine2,Address3 as AddressLine3,City,State as StateProvince,PostalCode,Country,Phone as PhoneNumber,Email as ContactEmail,ISNULL((SELECT SalespersonNumber from Salesperson where Id = Customer.PrimarySalespersonId),'') as PrimarySalespersonNumber,IsActive";

            AddJobDefinitionStep(jobDefinition, 2, "CustomerLocation", "CustomerLocation", fields, "Customer", "ParentId IS NOT NULL");
        }

        private void CreateDataConnectOrderIntegrationJob(IntegrationConnection connection)
        {
            var jobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            const string jobDescription = "Order Refresh to DataConnect";
            var jobDefinition = AddJobDefinition(
                JobDefinitionStandardJobName.DataConnectOrderRefresh,
                connection,
                "None",
                "None",
                "DataConnect",
                jobDefinitionRepository,
                JobDefinitionType.Export,
                jobDescription);

            // OrderNumber uses the ERP number unless it is an empty string, and then falls back to
            // the web number. IsShipComplete reverses ShipPartial and treats NULL as 0.
            // SalesChannel is 'Web' when the join found a customer order, and 'ERP' otherwise.
            // Style 101 formats OrderDate as mm/dd/yyyy. Product and order discounts, and shipping
            // and handling, are each summed into one column.
            var fields =
               "CASE\r\n" +
               "                    WHEN oh.ERPOrderNumber = '' THEN WebOrderNumber ELSE oh.ERPOrderNumber\r\n                    END as OrderNumber,\r\n                    CONVERT(varchar, oh.OrderDate, 101) as OrderDate,\r\n                    oh.CustomerNumber,\r\n                    oh.CustomerSequence as CustomerLocationNumber,\r\n                    oh.CustomerPO AS CustomerPo,\r\n                    oh.WebOrderNumber,\r\n                    oh.ShipCode as ShipViaCode,\r\n                    oh.Terms as TermsCode,\r\n                    oh.CurrencyCode,\r\n                    oh.ConversionRate,\r\n                    CASE\r\n                        WHEN co.ShipPartial IS NULL THEN 0\r\n                        WHEN co.ShipPartial = 1 THEN 0\r\n                        WHEN co.ShipPartial = 0 THEN 1\r\n                    END as IsShipComplete,\r\n                    CONVERT(varchar, ISNULL(co.RequestedShipDate, ''), 101) as RequestedShipDate,\r\n                    ISNULL((SELECT Name from Warehouse where Id = co.DefaultWarehouseId),'') as DefaultWarehouseNumber,\r\n                    Salesperson as SalespersonNumber,\r\n                    ISNULL(co.CreatedBy, '') as OrderPlacedByUserName,\r\n                    CASE\r\n                        WHEN co.OrderNumber IS NOT NULL THEN 'Web'\r\n                        ELSE 'ERP'\r\n                    END as SalesChannel,\r\n                    oh.BTAddress1 as CustomerAddressLine1,\r\n                    oh.BTAddress2 as CustomerAddressLine2,\r\n                    oh.BTCity as CustomerCity,\r\n                    oh.BTState as CustomerStateProvince,\r\n                    oh.BTPostalCode as CustomerPostalCode,\r\n                    oh.BTCountry as CustomerCountry,\r\n                    ISNULL(co.BTPhone, '') as CustomerPhone,\r\n                    ISNULL(co.BTEmail, '') as CustomerEmail,\r\n                    oh.STCompanyName as ShipToCompanyName,\r\n                    oh.STAddress1 as ShipToAddressLine1,\r\n                    oh.STAddress2 as ShipToAddressLine2,\r\n                    oh.STCity as ShipToCity,\r\n                    oh.STPostalCode as ShipToPostalCode,\r\n                    oh.STState as ShipToStateProvince,\r\n                    oh.STCountry as ShipToCountry,\r\n                    ISNULL(co.STPhone, '') as ShipToPhone,\r\n                    ISNULL(co.STEmail, '') as ShipToEmail,\r\n                    oh.Notes as OrderNotes,\r\n                    oh.ProductTotal,\r\n                    oh.ProductDiscountAmount + oh.OrderDiscountAmount as OrderDiscountAmount,\r\n                    oh.ShippingCharges + oh.HandlingCharges as ShippingCharges,\r\n                    oh.OtherCharges,\r\n                    oh.TaxAmount,\r\n                    oh.OrderTotal";

            // The LEFT JOIN keeps history rows that have no matching customer order. Their co
            // columns are NULL, which the ISNULL and CASE branches above handle. With an empty
            // filter, every history row is exported.
            AddJobDefinitionStep(jobDefinition, 1, "OrderHeader", "OrderHeader", fields, "OrderHistory oh LEFT JOIN CustomerOrder co on co.ordernumber = oh.WebOrderNumber", string.Empty);

            // Lines use the same order number rule as the header so they can be matched to it.
            // UofMConversionFactor divides QtyOrdered by InventoryQtyOrdered only when both are
            // positive, and is 1 otherwise. For example, 12 ordered against 2 inventory units
            // gives 6, while 12 against 0 gives 1, which also avoids dividing by zero.
            fields =
                "CASE\r\n" +
                "                        WHEN oh.ERPOrderNumber = '' THEN oh.WebOrderNumber\r\n" +
                "                        ELSE oh.ERPOrderNumber\r\n" +
                "                    END as OrderNumber,\r\n" +
                "                    ohl.LineNumber as OrderLineNumber,\r\n" +
                "                    ohl.ReleaseNumber as OrderSubLineNumber,\r\n" +
                "                    ohl.LineType,\r\n" +
                "                    ohl.ProductERPNumber as ProductNumber,\r\n" +
                "                    ohl.QtyOrdered,\r\n" +
                "                    ohl.UnitNetPrice as UnitSellPrice,\r\n" +
                "                    ohl.Status,\r\n" +
                "                    ohl.RequiredDate as PromiseDate,\r\n" +
                "                    LastShipDate,\r\n" +
                "                    Warehouse as WarehouseNumber,\r\n" +
                "                    CustomerProductNumber,\r\n" +
                "                    Description as LineDescription,\r\n" +
                "                    UnitOfMeasure as SellingUnitOfMeasure,\r\n" +
                "                    CASE\r\n" +
                "                        WHEN InventoryQtyOrdered > 0 and QtyOrdered > 0 THEN QtyOrdered / InventoryQtyOrdered\r\n" +
                "                        ELSE 1\r\n" +
                "                    END as UofMConversionFactor,\r\n" +
                "                    ohl.Notes as LineNotes,\r\n" +
                "                    ohl.QtyShipped,\r\n" +
                "                    ohl.RMAQtyReceived AS RmaQtyReceived,\r\n" +
                "                    ohl.RMAQtyRequested AS RmaQtyRequested,\r\n" +
                "                    ohl.TotalRegularPrice as OrderLineTotal,\r\n" +
                "                    ohl.CustomerNumber,\r\n" +
                "                    ohl.CustomerSequence as CustomerLocationNumber";
            // The inner join exports only lines whose OrderHistoryId matches an existing header.
            AddJobDefinitionStep(jobDefinition, 2, "OrderLine", "OrderLine", fields, "OrderHistoryLine ohl JOIN OrderHistory oh ON oh.id = ohl.OrderHistoryId", string.Empty);
        }

        private void CreateDataConnectProductIntegrationJob(IntegrationConnection connection)
        {
            var jobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            const string jobDescription = "Product Refresh to DataConnect";
            var jobDefinition = AddJobDefinition(
                JobDefinitionStandardJobName.DataConnectProductRefresh,
                connection,
                "None",
                "None",
                "DataConnect",
                jobDefinitionRepository,
                JobDefinitionType.Export,
                jobDescription);

            // Status and IsActive use the same test: a product counts as active when DeactivateOn
            // is NULL or later than the server's current time at query time. UnitOfMeasure fills
            // both the stocking and selling unit. Manufacturer is the vendor's name, or an empty
            // string when no vendor matches.
            var fields =
                "ERPNumber as ProductNumber,\r\n" +
                "                    ShortDescription as Description,\r\n" +
                "                    UnitOfMeasure as StockingUnitOfMeasure,\r\n" +
                "                    UnitOfMeasure as SellingUnitOfMeasure,\r\n" +
                "                    BasicListPrice as ListPrice,\r\n" +
                "                    UnitCost,\r\n" +
                "                    ISNULL((SELECT Name FROM Vendor where Vendor.Id = Product.VendorId),'') as Manufacturer,\r\n" +
                "                    ManufacturerItem as ManufacturerPartNumber,\r\n" +
                "                    Productcode as ProductType,\r\n" +
                "                    SmallImagePath as ThumbnailImagePath,\r\n" +
                "                    LargeImagePath,\r\n" +
                "                    CASE\r\n" +
                "                      WHEN DeactivateOn is null or DeactivateOn > GETDATE() THEN 'Active'\r\n" +
                "                      ELSE 'Inactive'\r\n" +
                "                    END as 'Status',\r\n" +
                "                    CASE\r\n" +
                "                      WHEN DeactivateOn is null or DeactivateOn > GETDATE() THEN 1\r\n" +
                "                      ELSE 0\r\n" +
                "                    END as IsActive";

            // The join condition brings in only images with SortOrder 1. Because it is a LEFT
            // JOIN, products that have no such image are still exported.
            var fromSql = "Product" + " LEFT JOIN ProductImage ON ProductImage.ProductId = Product.Id AND ProductImage.SortOrder = 1";

            AddJobDefinitionStep(jobDefinition, 1, "Product", "Product", fields, fromSql, string.Empty);
        }

        private void CreateDataConnectSalespersonIntegrationJob(IntegrationConnection connection)
        {
            var jobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            const string jobDescription = "Salesperson Refresh to DataConnect";
            var jobDefinition = AddJobDefinition(
                JobDefinitionStandardJobName.DataConnectSalespersonRefresh,
                connection,
                "None",
                "None",
                "DataConnect",
                jobDefinitionRepository,
                JobDefinitionType.Export,
                jobDescription);

            // Name is split at its first space: 'A B C' gives FirstName 'A' and LastName 'B C'. A
            // name with no space gives an empty FirstName and the whole name as LastName.
            // SalesManagerNumber comes from a self-join on SalesManagerId, or is an empty string
            // when there is no manager.
            var fields = "SalespersonNumber,\r\n" +
                         "                    CASE\r\n" +
                         "                        WHEN charindex(' ', Name) > 0 THEN SUBSTRING(name, 1, charindex(' ', name) - 1)\r\n" +
                         "                        ELSE ''\r\n" +
                         "                    END as FirstName,\r\n" +
                         "                    CASE\r\n" +
                         "                        WHEN charindex(' ', Name) > 0 THEN SUBSTRING(Name, charindex(' ', name) + 1, 255)\r\n" +
                         "                        ELSE Name\r\n" +
                         "                    END as LastName,\r\n" +
                         "                    Phone1 as OfficePhone,\r\n" +
                         "                    Phone2 as MobilePhone,\r\n" +
                         "                    Title,\r\n" +
                         "                    ISNULL((SELECT SalespersonNumber from Salesperson s2 where s2.Id = Salesperson.SalesManagerId),'') as SalesManagerNumber";
            AddJobDefinitionStep(jobDefinition, 1, "Salesperson", "Salesperson", fields, "Salesperson", string.Empty);
        }

        private void CreateDataConnectShipmentIntegrationJob(IntegrationConnection connection)
        {
            var jobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            const string jobDescription = "Shipment Refresh to DataConnect";
            var jobDefinition = AddJobDefinition(
                JobDefinitionStandardJobName.DataConnectShipmentRefresh,
                connection,
                "None",
                "None",
                "DataConnect",
                jobDefinitionRepository,
                JobDefinitionType.Export,
                jobDescription);

            // OrderNumber follows the same ERP-then-web rule as the order job. FreightCharge sums
            // Freight over the shipment's packages, and SUM gives NULL when the shipment has none.
            // Carrier and CarrierService are each read from a single package row using TOP 1.
            var fields = "ShipmentNumber,\r\n" +
                         "                    ShipmentDate,\r\n" +
                         "                    CASE\r\n" +
                         "                        WHEN ERPOrderNumber = '' THEN WebOrderNumber\r\n" +
                         "                        ELSE ERPOrderNumber\r\n" +
                         "                    END as OrderNumber,\r\n" +
                         "                    (SELECT sum(Freight) from ShipmentPackage sp where sp.ShipmentId = s.id) as FreightCharge,\r\n" +
                         "                    (SELECT top 1 Carrier from ShipmentPackage sp where sp.ShipmentId = s.Id) as Carrier,\r\n" +
                         "                    (SELECT top 1 ShipVia from ShipmentPackage sp where sp.ShipmentId = s.Id) as CarrierService";
            // The filter drops shipments where both order numbers are empty strings. Steps 2 and 3
            // repeat it, so packages and lines are exported only for shipments that step 1
            // exports.
            AddJobDefinitionStep(jobDefinition, 1, "Shipment", "Shipment", fields, "Shipment s", "NOT(s.WebOrderNumber = '' AND s.ERPOrderNumber = '')");

            fields = "s.ShipmentNumber AS ShipmentNumber,\r\n" +
                     "                    sp.PackageNumber AS PackageNumber,\r\n" +
                     "                    sp.TrackingNumber AS TrackingNumber";
            // One row per package, keyed by shipment number and package number so each can be
            // linked to its shipment from step 1.
            AddJobDefinitionStep(jobDefinition, 2, "ShipmentPackage", "ShipmentPackage", fields, "Shipment s JOIN ShipmentPackage sp ON sp.ShipmentId = s.Id", "NOT(s.WebOrderNumber = '' AND s.ERPOrderNumber = '')");

            fields = "s.ShipmentNumber AS ShipmentNumber,\r\n" +
                     "                    sp.PackageNumber AS PackageNumber,\r\n" +
                     "                    CASE\r\n" +
                     "                        WHEN ERPOrderNumber = '' THEN WebOrderNumber\r\n" +
                     "                        ELSE ERPOrderNumber\r\n" +
                     "                    END as OrderNumber,\r\n" +
                     "                    spl.ProductCode AS ProductNumber,\r\n" +
                     "                    spl.QtyOrdered AS QtyOrdered,\r\n" +
                     "                    spl.QtyShipped AS QtyShipped,\r\n" +
                     "                    spl.Price AS UnitPrice,\r\n" +
                     "                    ol.Line AS OrderLineNumber,\r\n" +
                     "                    ol.UnitOfMeasure";
            // The inner joins keep only packages that have lines. The LEFT OUTER JOIN keeps lines
            // that have no order line, leaving OrderLineNumber and UnitOfMeasure NULL for those
            // lines.
            AddJobDefinitionStep(jobDefinition, 3, "ShipmentPackageLine", "ShipmentPackageLine", fields, "Shipment s JOIN ShipmentPackage sp ON sp.ShipmentId = s.Id INNER JOIN ShipmentPackageLine spl ON spl.ShipmentPackageId = sp.Id LEFT OUTER JOIN OrderLine ol ON spl.OrderLineId = ol.Id", "NOT(s.WebOrderNumber = '' AND s.ERPOrderNumber = '')");
        }
    }
}
