/*
 * Holds the fixed strings for building and reading XML gateway requests: the root element name,
 * the production and test endpoint addresses, the field that names a transaction's type with its
 * allowed values, and two success marker values. Nothing here changes at run time.
 */
using System;

namespace Jalnotec.PaymentGateway.Elavon
{
    internal class Constants
    {
        public const string RootNode = "txn";

        /// <summary>
        /// These are static readonly rather than const because Uri is not a compile-time constant
        /// type.
        /// </summary>
        public static readonly Uri ProductionGatewayUrl = new Uri("https://api.convergepay.com/VirtualMerchant/processxml.do");
        public static readonly Uri TestGatewayUrl = new Uri("https://api.demo.convergepay.com/VirtualMerchantDemo/processxml.do");

        public const string TokenResponseSuccess = "SUCCESS";
        public const string TransactionType = "ssl_transaction_type";
        public const string TransactionTypeSale = "ccsale";
        public const string TransactionTypeAuthorization = "ccauthonly";
        public const string TransactionTypeReturn = "ccreturn";
        public const string TransactionTypeVoid = "ccvoid";
        public const string TransactionTypeComplete = "cccomplete";
        public const string TransactionTypeTokenDelete = "ccdeletetoken";
        public const string TransactionTypeTokenGenerate = "ccgettoken";
        public const string TransactionTypeTokenSearch = "ccquerytoken";
        public const string TransactionTypeDelete = "ccdelete";
        public const string SuccessResultCode = "0";
    }
}
