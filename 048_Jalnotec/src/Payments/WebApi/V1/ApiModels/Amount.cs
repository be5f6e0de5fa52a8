/*
 * Amount using DataContract names; EmitDefaultValue false omits null members when serialized.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels
{
    using System.Runtime.Serialization;

    [DataContract]
    public class Amount
    {
        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>
        /// Default for long? is null, so Value = 0 is still written while an unset value is
        /// omitted.
        /// </summary>
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public long? Value { get; set; }
    }
}
