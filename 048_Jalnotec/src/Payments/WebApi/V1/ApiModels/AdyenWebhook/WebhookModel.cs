/*
 * Top-level notification payload: an array of wrapped items plus a live flag.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels.AdyenWebhook
{
    public class WebhookModel
    {
        public NotificationItemModel[] NotificationItems { get; set; }

        public bool Live { get; set; }
    }
}
