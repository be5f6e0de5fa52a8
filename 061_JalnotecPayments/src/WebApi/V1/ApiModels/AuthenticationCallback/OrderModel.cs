/*
 * Holds only an order identifier as a string, null until assigned.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels.AuthenticationCallback
{
    public class OrderModel
    {
        public string Id { get; set; }
    }
}
