/*
 * Wraps one notification request item, mirroring a nested item object in the payload.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels.AdyenWebhook
{
    public class NotificationItemModel
    {
        public NotificationRequestItemModel NotificationRequestItem { get; set; }
    }
}
