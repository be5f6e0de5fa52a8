/*
 * Posts a zone name and a content item id, with the items in that zone, each paired with a sort
 * order.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;

    public class UpdateZoneModel
    {
        public string Zone { get; set; }

        public Guid ContentItemId { get; set; }

        public UpdateZoneSortOrderModel[] Children { get; set; }
    }

    public class UpdateZoneSortOrderModel
    {
        public Guid ContentItemId { get; set; }

        public int SortOrder { get; set; }
    }
}
