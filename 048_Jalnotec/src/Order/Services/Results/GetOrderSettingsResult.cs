/*
 * Flags returned by the order settings handler. Several names match OrderHistorySettings members,
 * such as ShowPoNumber, ShowTermsCode and LookBackDays. Every bool property is false and
 * LookBackDays is 0 until the handler sets them.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Order.Services.Results
{
    public class GetOrderSettingsResult : ResultBase
    {
        [Obsolete("Use order status mapping")]
        public bool AllowCancellationRequest { get; set; }

        public bool AllowQuickOrder { get; set; }

        public bool CanReorderItems { get; set; }

        public bool CanOrderUpload { get; set; }

        [Obsolete("Use order status mapping")]
        public bool AllowRma { get; set; }

        public bool ShowCostCode { get; set; }

        public bool ShowPoNumber { get; set; }

        public bool ShowTermsCode { get; set; }

        [Obsolete("Use show web order number instead.")]
        public bool ShowErpOrderNumber { get; set; }

        public bool ShowWebOrderNumber { get; set; }

        public bool ShowOrderStatus { get; set; }

        public bool ShowOrders { get; set; }

        public int LookBackDays { get; set; }

        public bool VmiEnabled { get; set; }
    }
}
