using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalnotec.Core.Plugins.ReCaptcha
{
    /*
     Object work for a type such as:
      {
      "success": true|false,      // whether this request was a valid server response
      "challenge_ts": timestamp,  // timestamp of the challenge load (ISO format yyyy-MM-dd'T'HH:mm:ssZZ)
      "hostname": string,         // the hostname of the site where the reCAPTCHA was solved
      "error-codes": [...]        // optional
      }
     */
    internal class ReCaptchaResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// Kept as the raw string from the reply, so no date parsing happens during
        /// deserialization.
        /// </summary>
        [JsonProperty("challenge_ts")]
        public string ValidatedDateTime { get; set; }

        [JsonProperty("hostname")]
        public string HostName { get; set; }

        /// <summary>
        /// Optional in the reply. When the key is absent, the list stays null rather than empty.
        /// </summary>
        [JsonProperty("error-codes")]
        public List<string> ErrorCodes { get; set; }
    }
}
