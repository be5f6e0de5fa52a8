/*
 * Models an Elavon "txn" XML message that carries a stored payment token as its "ssl_token"
 * element, adding that token to the fields inherited from BaseTransaction.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using System.Xml.Serialization;
	using Jalnotec.PaymentGateway.Elavon.Models.Interfaces;

    [XmlRoot("txn", Namespace = "")]
    public class GetStoredPaymentProfileTransaction : BaseTransaction, ITokenData
    {
        private string token;

		public GetStoredPaymentProfileTransaction(ElavonSettings elavonSettings, string transactionType)
			: base(elavonSettings, transactionType)
        {
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create this type during
        /// deserialization.
        /// </summary>
        public GetStoredPaymentProfileTransaction()
        {
        }

        [XmlElement("ssl_token")]
        public string Token
        {
            get
            {
                return this.token;
            }

            set
            {
                this.token = value.Truncate(20);
            }
        }
    }
}
