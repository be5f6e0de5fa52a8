using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Payments.Services.Results
{
    /// <summary>
    /// Returned by the transaction call; CreditCardTransaction may be unset if the call fails.
    /// </summary>
    public class AddPaymentTransactionResult : ResultBase
    {
        /// <summary>
        /// Credit card transaction associated with this call.
        /// </summary>
        public CreditCardTransaction CreditCardTransaction { get; set; }
    }
}
