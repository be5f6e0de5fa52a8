/*
 * Browser data for Device, with defaults of a JSON accept header, colour depth 24 and Java
 * enabled.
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
        /// Serialized under this JSON name because a C# identifier cannot start with a digit.
        /// </summary>
        [JsonProperty("3DSecureChallengeWindowSize")]
        public string WindowSize { get; set; }
        public string Language { get; set; }
        public int ScreenHeight { get; set; }
        public int ScreenWidth { get; set; }
        public int TimeZone { get; set; }
    }
}
