/*
 * Holds identifying fields and an authentication key derived at construction. The key is an
 * HMAC-SHA256, keyed with the UTF-8 bytes of the client secret, over a pipe-joined string of the
 * fields, and is stored Base64-encoded.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    public class TokenExDto
    {
        public TokenExDto(string tokenExId, string origin, string timestamp, string tokenScheme, string clientSecret, string token = null)
        {
            this.TokenExId = tokenExId;
            this.Origin = origin;
            this.Timestamp = timestamp;
            this.TokenScheme = tokenScheme;
            this.Token = token;

            // The last segment is the token when one is given, and the token scheme otherwise; for
            // example id "A", origin "o", timestamp "t", scheme "s" and no token give "A|o|t|s".
            // Setting properties afterwards does not recompute the key.
            var dataToAuthenticate = $"{this.TokenExId}|{this.Origin}|{this.Timestamp}|{token ?? this.TokenScheme}";

            // A null clientSecret makes GetBytes throw ArgumentNullException, so construction
            // fails.
            var hmac = new HMACSHA256
            {
                Key = Encoding.UTF8.GetBytes(clientSecret)
            };

            var authenticationKey = hmac.ComputeHash(Encoding.UTF8.GetBytes(dataToAuthenticate));
            this.AuthenticationKey = Convert.ToBase64String(authenticationKey);
        }

        public string TokenExId { get; set; }

        public string Origin { get; set; }

        public string Timestamp { get; set; }

        public string TokenScheme { get; set; }

        public string Token { get; set; }

        public string AuthenticationKey { get; set; }
    }
}
