/*
 * Names the standard scheduled jobs, each with a Display attribute giving its readable name. They
 * cover sitemap and search rebuilds, order and invoice history, data import and export,
 * translation records, account and spreadsheet cleanup, nightly maintenance, DataConnect loads,
 * inRiver refreshes, and order submit, cancel and real-time history lookups.
 */
namespace Jalnotec.Core.Enums
{
    using System.ComponentModel.DataAnnotations;

    public enum JobDefinitionStandardJobName
    {
        /// <summary>
        /// No values are assigned, so each member's number is its position: RebuildSitemap is 0,
        /// ResubmitAllOrders 1, and so on; inserting or reordering members shifts every later
        /// number wherever those numbers are stored.
        /// </summary>
        [Display(Name = "Rebuild Sitemap")] RebuildSitemap,

        [Display(Name = "Resubmit All Orders")] ResubmitAllOrders,

        [Display(Name = "Purge Saved Orders")] PurgeSavedOrders,

        [Display(Name = "Send Shipment Confirmations")] SendShipmentConfirmations,

        [Display(Name = "Job Status Report")] JobStatusReport,

        [Display(Name = "Get Order History")] GetOrderHistory,

        [Display(Name = "Get Invoices")] GetInvoices,

        [Display(Name = "MSE Fetch Invoice History")] MSEFetchInvoiceHistory,

        [Display(Name = "Rebuild Dynamic Categories")] RebuildDynamicCategories,

        [Display(Name = "Data Exporter")] DataExporter,

        [Display(Name = "Data Importer")] DataImporter,

        [Display(Name = "Rebuild Search Index")] RebuildSearchIndex,

        [Display(Name = "Generate Field Translation Records")] GenerateFieldTranslationRecords,

        [Display(Name = "Generate Translation Dictionary Records")] GenerateTranslationDictionaryRecords,

        [Display(Name = "Deactivate inactive user accounts")] DeactivateInactiveUserAccounts,

        [Display(Name = "Cleanup Export Spreadsheets")] CleanupExportSpreadsheets,
		
		[Display(Name = "Nightly Maintenance")] NightlyMaintenance,

        [Display(Name = "DataConnect Salesperson")] DataConnectSalesperson,

        [Display(Name = "DataConnect Shipment")] DataConnectShipment,

        [Display(Name = "DataConnect Product")] DataConnectProduct,

        [Display(Name = "DataConnect Order")] DataConnectOrder,

        [Display(Name = "DataConnect Customer")] DataConnectCustomer,

        /// <summary>
        /// The inRiver names carry prefixes 1 to 6, so an ordinal sort by display name keeps these
        /// steps in that order, with InRiverChannelCreation after them.
        /// </summary>
        [Display(Name = "inRiver 1. Common Vocabulary Refresh")] InRiverCommonVocabularyRefresh,

        [Display(Name = "inRiver 2. Product Refresh")] InRiverProductRefresh,

        [Display(Name = "inRiver 3. Item Refresh")] InRiverItemRefresh,

        [Display(Name = "inRiver 4. Category Refresh")] InRiverCategoryRefresh,

        [Display(Name = "inRiver 5. Resource Refresh")] InRiverResourceRefresh,

        [Display(Name = "inRiver 6. File Transfer")] InRiverFileTransfer,

        [Display(Name = "inRiver Channel Creation")] InRiverChannelCreation,

		/// <summary>
		/// OrderSubmit is 29; appending new members after RealTimeOrderHistory, which is 34, leaves
		/// existing numbers unchanged.
		/// </summary>
		[Display(Name = "Order Submit")] OrderSubmit,

		[Display(Name = "Order Cancel")] OrderCancel,

		[Display(Name = "Real Time Invoice History Detail")] RealTimeInvoiceHistoryDetail,
        
		[Display(Name = "Real Time Invoice History")] RealTimeInvoiceHistory,

		[Display(Name = "Real Time Order History Detail")] RealTimeOrderHistoryDetail,

		[Display(Name = "Real Time Order History")] RealTimeOrderHistory
	}
}
