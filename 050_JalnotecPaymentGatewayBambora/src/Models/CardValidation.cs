/*
 * Validation outcome nested in profile responses and error responses, carrying the approval,
 * message id and text, auth code, transaction date, order number, type, amount and cvd id.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class CardValidation
    {
        [DataMember(Name = "id")] 
        public int Id { get; set; }

        [DataMember(Name = "approved")] 
        public int Approved { get; set; }

        [DataMember(Name = "message_id")] 
        public int MessageId { get; set; }

        [DataMember(Name = "message")] 
        public string Message { get; set; }

        [DataMember(Name = "auth_code")] 
        public string AuthCode { get; set; }

        [DataMember(Name = "trans_date")] 
        public string TransDate { get; set; }

        [DataMember(Name = "order_number")] 
        public string OrderNumber { get; set; }

        [DataMember(Name = "type")] 
        public string Type { get; set; }

        /// <summary>
        /// Amount is read as a decimal, while TransDate stays the raw string received, since
        /// nothing here parses it.
        /// </summary>
        [DataMember(Name = "amount")] 
        public decimal Amount { get; set; }

        [DataMember(Name = "cvd_id")] 
        public int CvdId { get; set; }
    }
}
