/*
 * Holds the result of fetching a user and bill-to customer together: a user profile, a bill-to
 * customer and an error result, all set by the constructor and settable afterward.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Core.Services;

namespace Jalnotec.Customers.Services.Handlers.Helpers
{
    public class GetUserAndBillToResult
    {
        public GetUserAndBillToResult(UserProfile userProfile, Customer billTo, ResultBase errorResult)
        {
            UserProfile = userProfile;
            BillTo = billTo;
            ErrorResult = errorResult;
        }

        public UserProfile UserProfile { get; set; }

        public Customer BillTo { get; set; }

        public ResultBase ErrorResult { get; set; }
    }
}
