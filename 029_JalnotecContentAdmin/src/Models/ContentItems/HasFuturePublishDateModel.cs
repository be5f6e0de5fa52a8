/*
 * Pairs a title with a publish date that cannot be null.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;

    public class HasFuturePublishDateModel
    {
        public string Title { get; set; }

        public DateTimeOffset PublishDate { get; set; }
    }
}
