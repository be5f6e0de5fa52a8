/*
 * Carries the cres string bound to cres, plus ThreeDSMethodData.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSParameter
    {
        [JsonProperty(PropertyName = "cres")]
        public string Cres { get; set; }


        /// <summary>
        /// With no JsonProperty attribute, Json.NET uses the property name ThreeDSMethodData as the
        /// key.
        /// </summary>
        public string ThreeDSMethodData { get; set; }
    }
}
