/*
 * Shared card data for payments and stored profiles. The constructor validates the expiry and
 * stores month and year as two-character strings.
 */
using System;
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public abstract class CardBase
    {
        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public string Cvd { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember(Name = "expiry_month")]
        public string ExpirationMonth { get; set; }

        [DataMember(Name = "expiry_year")]
        public string ExpirationYear { get; set; }

        [DataMember(Name = "3d_secure")]
        public ThreeDSecure ThreeDSecure { get; set; }

        public CardBase(string number, string name, int expirationMonth, int expirationYear)
        {
            // Valid months are 1 through 12; 0 throws here and 13 throws in the next check, before
            // any property is assigned.
            if (expirationMonth < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(expirationMonth),
                    "Expiration month must be greater than one.");
            }

            if (expirationMonth > 12)
            {
                throw new ArgumentOutOfRangeException(nameof(expirationMonth),
                    "Expiration month must be less than 12.");
            }

            // Only four-digit years pass, so a two-digit year such as 27 throws rather than being
            // read as a full year.
            if (expirationYear < 1000 || expirationYear > 9999)
            {
                throw new ArgumentOutOfRangeException(nameof(expirationYear),
                    "Expiration year must be four digits.");
            }

            this.Number = number;
            this.Name = name;
            this.ExpirationMonth = ConvertExpirationValue(expirationMonth);
            this.ExpirationYear = ConvertExpirationValue(expirationYear);
        }

        /// <summary>
        /// Keeps the last two digits and left-pads to two characters: month 3 gives "03", month 12
        /// gives "12", and year 2027 gives "27".
        /// </summary>
        private static string ConvertExpirationValue(int expirationValue)
        {
            var stringValue = expirationValue.ToString();

            const int maxLength = 2;
            // For a one-digit value, startIndex is 0 and length is 1. For a four-digit year,
            // startIndex is 2 and length is 2, so the Substring call never runs past the end.
            var startIndex = Math.Max(0, stringValue.Length - maxLength);
            var length = Math.Min(maxLength, stringValue.Length);
            var limitedLengthString = stringValue.Substring(startIndex, length);
            return limitedLengthString.PadLeft(2, '0');
        }
    }
}
