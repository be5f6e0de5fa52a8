/*
 * Widget allowed only on JobQuoteDetailsPage. It exposes four AvailabilityMessageType members as
 * int properties, each cast from the enum on every read, so consumers get plain numbers.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.JobQuote.Content
{
    using Jalnotec.Catalog.Services.Dtos;

    [AllowedParents(typeof(JobQuoteDetailsPage))]
    public class JobQuoteDetailsView : ContentWidget
    {
        public int AvailabilityMessage_NoMessage => (int)AvailabilityMessageType.NoMessage;
        public int AvailabilityMessage_Available => (int)AvailabilityMessageType.Available;
        public int AvailabilityMessage_OutOfStock => (int)AvailabilityMessageType.OutOfStock;
        public int AvailabilityMessage_LowStock => (int)AvailabilityMessageType.LowStock;
    }
}
