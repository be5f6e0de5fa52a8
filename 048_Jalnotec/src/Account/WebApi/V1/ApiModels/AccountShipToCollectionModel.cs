/*
 * Response body for an account's ship-to addresses: the ship-to models, pagination, and the
 * customer cost codes as service DTOs.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Account.Services.Dtos;
    using Jalnotec.Core.WebApi;
    
    public class AccountShipToCollectionModel : BaseModel
    {
        public PaginationModel Pagination { get; set; }

        public List<AccountShipToModel> UserShipToCollection { get; set; }

        public List<CustomerCostCodeDto> CostCodeCollection { get; set; }
    }
}
