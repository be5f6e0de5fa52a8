/*
 * Request body for creating a stored payment profile from either raw card data or a token. Each
 * constructor fills only one of the two and leaves the other null.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class CreateProfileRequest
    {
        /// <summary>
        /// Card and Token are get-only, so the source chosen at construction cannot be swapped
        /// afterward.
        /// </summary>
        [DataMember(Name = "card")]
        public ProfileFromCard Card { get; }

        [DataMember(Name = "token")]
        public ProfileFromToken Token { get;}

        [DataMember(Name = "billing")]
        public Address Billing { get; set; }

        [DataMember(Name = "custom")]
        public Custom Custom { get; set; }

        [DataMember(Name = "language")]
        public string Language { get; set; }

        [DataMember(Name = "comments")]
        public string Comments { get; set; }

        [DataMember(Name = "validate")]
        public bool Validate { get; set; }

        public CreateProfileRequest(ProfileFromCard card)
        {
            this.Card = card;
        }

        public CreateProfileRequest(ProfileFromToken token)
        {
            this.Token = token;
        }
    }
}
