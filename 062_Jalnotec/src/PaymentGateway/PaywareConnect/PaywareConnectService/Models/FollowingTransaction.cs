/*
 * Request model for transactions that act on an earlier one, serialized under a TRANSACTION root
 * and linked to that transaction through CTROUTD. Its With methods change and return the same
 * instance so calls can be chained.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Jalnotec.Core.Plugins.PaymentGateway;

namespace Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.Models
{
    [XmlRoot(ElementName = "TRANSACTION")]
    public class FollowingTransaction : BaseTransaction
    {
        public FollowingTransaction()
        {
        }

        public FollowingTransaction(PaywareConnectSettings paywareConnectSettings, TransactionType transactionType, Dictionary<string, string> overridenSettings)
            : base(paywareConnectSettings, transactionType, overridenSettings)
        {
        }

        [XmlElement(ElementName = "CTROUTD")]
        public string OriginalTransactionId { get; set; }

        public FollowingTransaction WithOriginalRequestToken(string originalRequestToken)
        {
            this.OriginalTransactionId = originalRequestToken;
            return this;
        }

        /// <summary>
        /// Formats with two decimals in the invariant culture, so 12.5 becomes 12.50 on any server
        /// locale, and extra decimals are rounded.
        /// </summary>
        public FollowingTransaction WithAmount(decimal amount)
        {
            this.TransAmount = amount.ToString("0.00", CultureInfo.InvariantCulture);
            return this;
        }
    }
}
