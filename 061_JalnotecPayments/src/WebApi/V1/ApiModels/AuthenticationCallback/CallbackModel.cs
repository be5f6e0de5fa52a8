/*
 * Groups an order, a transaction, a response and a result string into one object; each property
 * stays null until assigned.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels.AuthenticationCallback
{
    public class CallbackModel
    {
        public OrderModel Order { get; set; }

        public TransactionModel Transaction { get; set; }

        public ResponseModel Response { get; set; }

        public string Result { get; set; }
    }
}
