/*
 * Builds one response model from either of two authentication results, copying the fields each
 * result offers; the result passed in must not be null.
 */
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Results;

namespace Jalnotec.Payments.WebApi.V1.ApiModels
{
    public class PaymentAuthenticationModel
    {
        /// <summary>
        /// Copies all six fields from an add-authentication result; a null result throws
        /// NullReferenceException on the first access.
        /// </summary>
        public PaymentAuthenticationModel(AddPaymentAuthenticationResult result)
        {
            this.TransactionId = result.TransactionId;
            this.WebOrderNumber = result.WebOrderNumber;
            this.ThreeDs = result.ThreeDs;
            this.SessionData = result.SessionData;
            this.Action = result.Action;
            this.Region = result.Region;
        }

        /// <summary>
        /// Leaves SessionData and Region null, and fills Action from the result's Result property,
        /// since this result type is read for only four values.
        /// </summary>
        public PaymentAuthenticationModel(GetPaymentAuthenticationResult result)
        {
            this.TransactionId = result.TransactionId;
            this.WebOrderNumber = result.WebOrderNumber;
            this.ThreeDs = result.ThreeDs;
            this.Action = result.Result;
        }

        public string TransactionId { get; set; }

        public string WebOrderNumber { get; set; }

        public ThreeDsDto ThreeDs { get; set; }

        public string SessionData { get; set; }

        public string Action { get; set; }

        public string Region { get; set; }
    }
}
