/*
 * Request that names a stored token for removal. The settings constructor hands its arguments to
 * BaseTransaction, and the empty one lets XmlSerializer create instances.
 */
using System.Xml.Serialization;
using Jalnotec.PaymentGateway.Elavon.Models.Interfaces;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    [XmlRoot("txn", Namespace = "")]
    public class RemoveStoredPaymentProfileTransaction : BaseTransaction, ITokenData
    {
        public RemoveStoredPaymentProfileTransaction(ElavonSettings elavonSettings, string transactionType)
            : base(elavonSettings, transactionType)
        {
        }

        public RemoveStoredPaymentProfileTransaction()
        {

        }

        private string token;
        [XmlElement(ElementName = "ssl_token")]
        public string Token
        {
            get => token;
            // Every assignment, including one made during deserialization, passes through Truncate
            // with limit 20.
            set => token = value.Truncate(20);
        }
    }
}
