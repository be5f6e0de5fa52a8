/*
 * Describes the payer's browser, with defaults for accept headers, colour depth and Java.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class BrowserDetails
    {
        public string AcceptHeaders { get; set; } = "application/json";

        public int ColorDepth { get; set; } = 24;

        public bool JavaEnabled { get; set; } = true;

        /// <summary>
        /// Json.NET writes this under a name no C# identifier can have, because it starts with a
        /// digit.
        /// </summary>
        [JsonProperty("3DSecureChallengeWindowSize")]
        public string WindowSize { get; set; }

        public string Language { get; set; }

        public int ScreenHeight { get; set; }

        public int ScreenWidth { get; set; }

        public int TimeZone { get; set; }
    }
}
