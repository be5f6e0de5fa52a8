/*
 * Request that refers to an earlier transaction through ssl_txn_id and carries an ssl_amount. The
 * settings constructor feeds BaseTransaction, and the empty one serves XmlSerializer.
 */
using System.Xml.Serialization;
using Jalnotec.PaymentGateway.Elavon.Models.Interfaces;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    [XmlRoot("txn", Namespace = "")]
    public class SecondaryTransaction : BaseTransaction, IAmountData, ITransactionIdData
    {
        public SecondaryTransaction(ElavonSettings elavonSettings, string transactionType)
            : base(elavonSettings, transactionType)
        {
        }

        public SecondaryTransaction()
        {

        }

        /// <summary>
        /// As a non-nullable decimal, Amount is always written, as 0 when unset.
        /// </summary>
        [XmlElement(ElementName = "ssl_amount")]
        public decimal Amount { get; set; }

        private string transactionId;
        [XmlElement(ElementName = "ssl_txn_id")]
        public string TransactionId
        {
            get => transactionId;
            // The transaction id is limited through Truncate to 46.
            set => transactionId = value.Truncate(46);
        }
    }
}
