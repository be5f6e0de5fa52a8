/*
 * Response body for a page of account payment profiles with pagination; the list has no
 * initializer and may be null.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class AccountPaymentProfileCollectionModel : BaseModel
    {
        public List<AccountPaymentProfileModel> AccountPaymentProfiles { get; set; }

        public PaginationModel Pagination { get; set; }
    }
}
