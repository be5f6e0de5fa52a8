/*
 * Carries a list's recurring email schedule: repeat period and interval, send weekday or month
 * day, start and optional end, message, and last send time.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;

    public class WishListEmailScheduleModel : BaseModel
    {
#pragma warning disable CA1721
        public string RepeatPeriod { get; set; }
#pragma warning restore CA1721

        public int RepeatInterval { get; set; }

        public string SendDayOfWeek { get; set; }

        public int SendDayOfMonth { get; set; }

        public DateTimeOffset StartDate { get; set; }

        public DateTimeOffset? EndDate { get; set; }

        public string Message { get; set; }

        public DateTimeOffset? LastDateSent { get; set; }
    }
}
