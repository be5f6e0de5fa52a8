/*
 * Declares the AutoMapper maps used by the list API mappers between API models, service parameters
 * and results, and data entities. Most maps copy members by name. The overrides choose the page
 * number, derive two flags, rename a product id, and leave line and paging members to other code.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using AutoMapper;
    using Jalnotec.Catalog.Extensions;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.MapperExtensions;
    using Jalnotec.WishLists.Services.Dtos;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;

    public class WishListMapperProfile : Profile
    {
        public WishListMapperProfile()
        {
            this.CreateMap<WishListInviteParameter, UpdateWishListInviteParameter>();

            // Example: CurrentPage 2 and Page 5 give Page 2. If CurrentPage is null, Page passes
            // through, including null.
            this.CreateMap<WishListParameter, GetWishListParameter>()
                .ForMember(x => x.Page, y => y.MapFrom(x => x.CurrentPage ?? x.Page));

            // GetWishListTags is true only when WishListTags is non-null and has at least one
            // item, so null and empty both give false.
            this.CreateMap<WishListModel, UpdateWishListParameter>()
                .ForMember(
                    x => x.GetWishListTags,
                    y => y.MapFrom(x => x.WishListTags != null && x.WishListTags.Count > 0));

            this.CreateMap<WishListModel, UpdateWishListScheduleParameter>();

            this.CreateMap<WishListModel, UpdateWishListSendACopyParameter>();

            // The product's Id becomes the line's ProductId; the other members map by name.
            this.CreateMap<ProductDto, WishListLineModel>()
                .ForMember(x => x.ProductId, y => y.MapFrom(x => x.Id));

            this.CreateMap<WishListShareDto, WishListShareModel>();

            // Line collection and pagination are ignored here, so this map never fills them.
            this.CreateMap<GetWishListResult, WishListModel>()
                .ForMember(x => x.WishListLineCollection, y => y.Ignore())
                .ForMember(x => x.Pagination, y => y.Ignore());

            this.CreateMap<WishListModel, AddWishListParameter>();

            // Line results are ignored, while HasAnyLines is true when the entity has at least one
            // WishListProducts item.
            this.CreateMap<Data.Entities.WishList, GetWishListResult>()
                .ForMember(x => x.GetWishListLineResults, y => y.Ignore())
                .ForMember(x => x.HasAnyLines, y => y.MapFrom(x => x.WishListProducts.Count > 0));

            this.CreateMap<GetWishListSettingsResult, WishListSettingsModel>();

            this.CreateMap<Data.Entities.WishListEmailSchedule, WishListEmailScheduleModel>();
        }
    }
}
