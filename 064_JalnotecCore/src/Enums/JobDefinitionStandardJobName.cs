/*
 * Names the built-in scheduled job types; each value carries a Display name for lists. Values are
 * numbered implicitly from 0 in declaration order. Inserting or reordering members therefore
 * changes the number of every later member, which matters wherever that number is stored.
 */
using System.ComponentModel.DataAnnotations;

namespace Jalnotec.Core.Enums
{
    public enum JobDefinitionStandardJobName
    {
        /// <summary>
        /// RebuildSitemap is 0, the enum's default, so an unset field of this type reads as this
        /// job.
        /// </summary>
        [Display(Name = "Rebuild Sitemap")]
        RebuildSitemap,

        [Display(Name = "Resubmit All Orders")]
        ResubmitAllOrders,

        [Display(Name = "Purge Saved Orders")]
        PurgeSavedOrders,

        [Display(Name = "Send Shipment Confirmations")]
        SendShipmentConfirmations,

        [Display(Name = "Job Status Report")]
        JobStatusReport,

        [Display(Name = "Data Exporter")]
        DataExporter,

        [Display(Name = "Data Importer")]
        DataImporter,

        [Display(Name = "Rebuild Search Index")]
        RebuildSearchIndex,

        [Display(Name = "Generate Field Translation Records")]
        GenerateFieldTranslationRecords,

        [Display(Name = "Generate Translation Dictionary Records")]
        GenerateTranslationDictionaryRecords,

        [Display(Name = "Deactivate inactive user accounts")]
        DeactivateInactiveUserAccounts,

        [Display(Name = "Cleanup Export Spreadsheets")]
        CleanupExportSpreadsheets,

        [Display(Name = "Nightly Maintenance")]
        NightlyMaintenance,

        /// <summary>
        /// These six display names start with step numbers 1 to 6, so a list sorted by name shows
        /// them in step order; the channel creation job carries no number.
        /// </summary>
        [Display(Name = "inRiver 1. Common Vocabulary Refresh")]
        InRiverCommonVocabularyRefresh,

        [Display(Name = "inRiver 2. Product Refresh")]
        InRiverProductRefresh,

        [Display(Name = "inRiver 3. Item Refresh")]
        InRiverItemRefresh,

        [Display(Name = "inRiver 4. Category Refresh")]
        InRiverCategoryRefresh,

        [Display(Name = "inRiver 5. Resource Refresh")]
        InRiverResourceRefresh,

        [Display(Name = "inRiver 6. File Transfer")]
        InRiverFileTransfer,

        [Display(Name = "inRiver Channel Creation")]
        InRiverChannelCreation,

        [Display(Name = "Order Submit")]
        OrderSubmit,

        [Display(Name = "Order Cancel")]
        OrderCancel,

        [Display(Name = "Real Time Invoice History Detail")]
        RealTimeInvoiceHistoryDetail,

        [Display(Name = "Real Time Invoice History")]
        RealTimeInvoiceHistory,

        [Display(Name = "Real Time Order History Detail")]
        RealTimeOrderHistoryDetail,

        [Display(Name = "Real Time Order History")]
        RealTimeOrderHistory,

        [Display(Name = "Generate Brand Images")]
        GenerateBrandImages,

        [Display(Name = "Credit Card Submit")]
        CreditCardSubmit,

        [Display(Name = "Send List Email Reminders")]
        SendListEmailReminders,

        [Display(Name = "Send Abandoned Cart Emails")]
        SendAbandonedCartEmails,

        /// <summary>
        /// This is the last member, numbered 30; members appended after it leave all earlier
        /// numbers unchanged.
        /// </summary>
        [Display(Name = "Delete Empty Field Translation Records")]
        DeleteEmptyFieldTranslationRecords
    }
}
