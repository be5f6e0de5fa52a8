/*
 * Holds only a transaction identifier as a string, null until assigned.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels.AuthenticationCallback
{
    public class TransactionModel
    {
        public string Id { get; set; }
    }
}
