/*
 * Reply to a transaction request, built by deserializing the JSON body. PaymentGatewayEvo reads
 * three members: an "approved" Status marks success, TrxKey becomes both the response number and
 * token, and Message is passed on. TrxDate is nullable, so a missing date stays null.
 */
using System;
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Evo.Service.ApiModels
{
    [DataContract]
    public class Response
    {
        [DataMember]
        public string TrxKey { get; set; }

        [DataMember]
        public string AuthCode { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string ResultCode { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string OriginationID { get; set; }

        [DataMember]
        public DateTime? TrxDate { get; set; }

        [DataMember]
        public string RespTrxTag { get; set; }

        [DataMember]
        public string CVV2Response { get; set; }

        [DataMember]
        public string AVSZipResponse { get; set; }

        [DataMember]
        public string AVSAddressResponse { get; set; }

        [DataMember]
        public string IAVSAddressResponse { get; set; }
    }
}
