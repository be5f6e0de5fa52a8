/*
 * Wraps a list of ThreeDSMessageExtension entries; JsonIgnore keeps that list out of any JSON.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class ThreeDSMessageExtensions
    {
        [JsonIgnore]
        public List<ThreeDSMessageExtension> MessageExtension { get; set; }
    }
}
