/*
 * Response body for one page of accounts, together with its pagination data.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Jalnotec.Core.WebApi;

    public class AccountCollectionModel : BaseModel
    {
        public AccountCollectionModel()
        {
            // Starts empty so callers can add items without a null check.
            this.Accounts = new Collection<AccountModel>();
        }

        public ICollection<AccountModel> Accounts { get; set; }

        public PaginationModel Pagination { get; set; }
    }
}
