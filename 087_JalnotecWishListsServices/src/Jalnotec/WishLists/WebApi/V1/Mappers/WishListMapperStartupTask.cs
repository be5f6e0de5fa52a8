/*
 * Registers AutoMapper's static maps between the API models, service parameters and results, and
 * data entities, so they exist before any mapping call uses them.
 */
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using System.Web.Http;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
	[BootStrapperOrder(99)]
	public class WishListMapperStartupTask : IStartupTask, IDependency
	{
		public void Run()
		{
			// The request's CurrentPage becomes StartPage, because the names differ and would not
			// match by convention.
			AutoMapper.Mapper.CreateMap<WishListParameter, GetWishListParameter>()
				.ForMember(x => x.StartPage, y => y.MapFrom(x => x.CurrentPage));

			AutoMapper.Mapper.CreateMap<Catalog.Services.Dtos.ProductDto, WishListLineModel>();
			// Line collection and pagination are left unset by the mapper and must be filled
			// separately.
			AutoMapper.Mapper.CreateMap<WishListResult, WishListModel>()
						  .ForMember(x => x.WishListLineCollection, y => y.Ignore())
						  .ForMember(x => x.Pagination, y => y.Ignore());

			AutoMapper.Mapper.CreateMap<WishListModel, AddWishListParameter>();

			AutoMapper.Mapper.CreateMap<WishList, WishListResult>()
							 .ForMember(x => x.WishListLineResults, y => y.Ignore());
		}
	}
}
