using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.JobQuote.Content
{
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Can be placed only on the job quote detail page.
    /// </summary>
    [AllowedParents(typeof(JobQuoteDetailsPage))]
    public class JobQuoteDetailsView : ContentWidget
    {
        /// <summary>
        /// Exposes the availability enum values as ints so the view can compare them with the
        /// numbers on each cart line.
        /// </summary>
        public int AvailabilityMessage_NoMessage => (int)CartLine.DisplayAvailabilityMessage.NoMessage;
        public int AvailabilityMessage_Available => (int)CartLine.DisplayAvailabilityMessage.Available;
        public int AvailabilityMessage_OutOfStock => (int)CartLine.DisplayAvailabilityMessage.OutOfStock;
        public int AvailabilityMessage_LowStock => (int)CartLine.DisplayAvailabilityMessage.LowStock;
    }
}
