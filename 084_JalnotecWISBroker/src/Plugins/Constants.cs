/*
 * Groups shared string constants into messages, data-set table and column names, and step
 * parameter names, so that processors reading the same data set use identical names. Lookups
 * compare these exact strings, so changing a Data or Parameters value changes what gets looked up,
 * and the data set or step definitions must then use the new text. Messages containing {0} are
 * composite format strings that need one argument.
 */
namespace Jalnotec.WIS.Broker.Plugins
{
    /// <summary>
    /// The processors' shared texts (written from their callers: the SAP query processor's missing step parameter, the customer submit and pricing refresh bases' tables, columns, messages and step parameters).
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Messages with {0} need exactly one format argument, and string.Format throws
        /// FormatException when it is given none. Messages without a placeholder are used as they
        /// are.
        /// </summary>
        public static class Messages
        {
            /// <summary>
            /// Formatting with ErpCustomerGenericId gives "The step parameter ErpCustomerGenericId
            /// was not found."
            /// </summary>
            public const string ParameterNotFoundMessage = "The step parameter {0} was not found.";
            /// <summary>
            /// These three lookup messages spell out the table names as literal text, so renaming
            /// CustomerLookupTable or ProductLookupTable does not change them.
            /// </summary>
            public const string GetProductIdRequiresProductLookupTableExceptionMessage = "GetProductId requires the ProductLookup table in the data set.";
            public const string GetCustomerIdRequiresCustomerLookupTableExceptionMessage = "GetCustomerId requires the CustomerLookup table in the data set.";
            public const string GetCurrencyCodeRequiresCustomerLookupTableExceptionMessage = "GetCurrencyCode requires the CustomerLookup table in the data set.";
            /// <summary>
            /// The parameter name is written here as literal text instead of referring to
            /// Parameters.ErpCustomerGenericId.
            /// </summary>
            public const string InvalidCustomerGenericIdExceptionMessage = "The step parameter ErpCustomerGenericId is required for this action.";
            public const string InvalidInitialDataSetExceptionMessage = "The job's initial data has no Customer rows.";
            /// <summary>
            /// {0} takes the action value read for that customer kind, so an action of Skip gives
            /// "Processing drop ship customer action Skip."
            /// </summary>
            public const string ProcessingIsDropShipActionLogMessage = "Processing drop ship customer action {0}.";
            public const string ProcessingIsGuestActionLogMessage = "Processing guest customer action {0}.";
            public const string ProcessingIsNewActionLogMessage = "Processing new customer action {0}.";
            /// <summary>
            /// The placeholder is wrapped in single quotes, so an action of X gives "Unknown drop
            /// ship customer action 'X'."
            /// </summary>
            public const string UnknownCustomerIsDropShopActionExceptionMessage = "Unknown drop ship customer action '{0}'.";
            public const string UnknownCustomerIsGuestActionExceptionMessage = "Unknown guest customer action '{0}'.";
            public const string UnknownCustomerIsNewActionExceptionMessage = "Unknown new customer action '{0}'.";
        }

        /// <summary>
        /// Names of tables and columns in the processors' data set, matched exactly as written.
        /// </summary>
        public static class Data
        {
            public const string RecordTypeColumn = "RecordType";
            public const string CurrencyCodeColumn = "CurrencyCode";
            public const string WarehouseColumn = "Warehouse";
            public const string UnitOfMeasureColumn = "UnitOfMeasure";
            public const string CustomerKeyPartColumn = "CustomerKeyPart";
            public const string ProductKeyPartColumn = "ProductKeyPart";
            public const string ActivateOnColumn = "ActivateOn";
            public const string DeactivateOnColumn = "DeactivateOn";
            public const string CalculationFlagsColumn = "CalculationFlags";
            /// <summary>
            /// PriceBasis, AdjustmentType, BreakQty, Amount and AltAmount each run from 01 to 11
            /// with a two-digit suffix, so a name built from an index must zero-pad it: 3 becomes
            /// BreakQty03, and 11 stays BreakQty11.
            /// </summary>
            public const string PriceBasis01Column = "PriceBasis01";
            public const string PriceBasis02Column = "PriceBasis02";
            public const string PriceBasis03Column = "PriceBasis03";
            public const string PriceBasis04Column = "PriceBasis04";
            public const string PriceBasis05Column = "PriceBasis05";
            public const string PriceBasis06Column = "PriceBasis06";
            public const string PriceBasis07Column = "PriceBasis07";
            public const string PriceBasis08Column = "PriceBasis08";
            public const string PriceBasis09Column = "PriceBasis09";
            public const string PriceBasis10Column = "PriceBasis10";
            public const string PriceBasis11Column = "PriceBasis11";
            public const string AdjustmentType01Column = "AdjustmentType01";
            public const string AdjustmentType02Column = "AdjustmentType02";
            public const string AdjustmentType03Column = "AdjustmentType03";
            public const string AdjustmentType04Column = "AdjustmentType04";
            public const string AdjustmentType05Column = "AdjustmentType05";
            public const string AdjustmentType06Column = "AdjustmentType06";
            public const string AdjustmentType07Column = "AdjustmentType07";
            public const string AdjustmentType08Column = "AdjustmentType08";
            public const string AdjustmentType09Column = "AdjustmentType09";
            public const string AdjustmentType10Column = "AdjustmentType10";
            public const string AdjustmentType11Column = "AdjustmentType11";
            public const string BreakQty01Column = "BreakQty01";
            public const string BreakQty02Column = "BreakQty02";
            public const string BreakQty03Column = "BreakQty03";
            public const string BreakQty04Column = "BreakQty04";
            public const string BreakQty05Column = "BreakQty05";
            public const string BreakQty06Column = "BreakQty06";
            public const string BreakQty07Column = "BreakQty07";
            public const string BreakQty08Column = "BreakQty08";
            public const string BreakQty09Column = "BreakQty09";
            public const string BreakQty10Column = "BreakQty10";
            public const string BreakQty11Column = "BreakQty11";
            public const string Amount01Column = "Amount01";
            public const string Amount02Column = "Amount02";
            public const string Amount03Column = "Amount03";
            public const string Amount04Column = "Amount04";
            public const string Amount05Column = "Amount05";
            public const string Amount06Column = "Amount06";
            public const string Amount07Column = "Amount07";
            public const string Amount08Column = "Amount08";
            public const string Amount09Column = "Amount09";
            public const string Amount10Column = "Amount10";
            public const string Amount11Column = "Amount11";
            public const string AltAmount01Column = "AltAmount01";
            public const string AltAmount02Column = "AltAmount02";
            public const string AltAmount03Column = "AltAmount03";
            public const string AltAmount04Column = "AltAmount04";
            public const string AltAmount05Column = "AltAmount05";
            public const string AltAmount06Column = "AltAmount06";
            public const string AltAmount07Column = "AltAmount07";
            public const string AltAmount08Column = "AltAmount08";
            public const string AltAmount09Column = "AltAmount09";
            public const string AltAmount10Column = "AltAmount10";
            public const string AltAmount11Column = "AltAmount11";
            /// <summary>
            /// These are the id columns that the CustomerLookup and ProductLookup tables below
            /// supply.
            /// </summary>
            public const string CustomerIdColumn = "CustomerId";
            public const string ProductIdColumn = "ProductId";
            public const string CustomerLookupTable = "CustomerLookup";
            public const string ProductLookupTable = "ProductLookup";
            public const string CustomerNumberColumn = "CustomerNumber";
            public const string CustomerSequenceColumn = "CustomerSequence";
            /// <summary>
            /// InvalidInitialDataSetExceptionMessage refers to rows of the Customer table by this
            /// name.
            /// </summary>
            public const string CustomerSubmitTable = "CustomerSubmit";
            public const string CustomerTable = "Customer";
            public const string ShipToTable = "ShipTo";
            /// <summary>
            /// The Erp-prefixed columns sit beside the unprefixed CustomerNumber and
            /// CustomerSequence, so the two sets are separate columns.
            /// </summary>
            public const string ErpCustomerNumberColumn = "ErpCustomerNumber";
            public const string ErpCustomerSequenceColumn = "ErpCustomerSequence";
            public const string ErpNumberColumn = "ErpNumber";
            public const string ErpSequenceColumn = "ErpSequence";
            public const string IsDropShipColumn = "IsDropShip";
            public const string IsGuestColumn = "IsGuest";
            public const string StepSequenceColumn = "StepSequence";
        }

        /// <summary>
        /// Step parameter names. The three action parameters correspond to the drop ship, guest and
        /// new Processing and Unknown messages above.
        /// </summary>
        public static class Parameters
        {
            public const string ErpCustomerGenericId = "ErpCustomerGenericId";
            public const string ErpCustomerIsDropShipAction = "ErpCustomerIsDropShipAction";
            public const string ErpCustomerIsGuestAction = "ErpCustomerIsGuestAction";
            public const string ErpCustomerIsNewAction = "ErpCustomerIsNewAction";
        }
    }
}
