/*
 * Registers AutoMapper type maps at startup that turn Web API request parameters and models into
 * service parameters and response models. Because the static Mapper is used, these maps are global
 * and must exist before any Mapper.Map call between these types.
 */
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Core.Extensions;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.WebApi.V1.ApiModels;

namespace Jalnotec.Requisition.WebApi.V1.Mappers
{
	[DependencyName("RequisitionMapperStartupTask")]
	[BootStrapperOrder(99)]
	public class RequisitionMapperStartupTask : IStartupTask, IDependency
	{
		/// <summary>
		/// Members not listed map by matching names. The explicit rules cover renamed members
		/// (CurrentPage to StartPage), the Id conversion through ToGuid, and line fields flattened
		/// from the user profile and the original order.
		/// </summary>
		[ExcludeFromCodeCoverage]
		public void Run() 
		{
			// Map GetRequisitionCollectionParameter Properties
			Mapper.CreateMap<RequisitionCollectionParameter, GetRequisitionCollectionParameter>()
				.ForMember(x => x.StartPage, y => y.MapFrom(x => x.CurrentPage));
			// Map RequisitionModel Properties
			Mapper.CreateMap<CartLineModel, RequisitionModel>()
				.ForMember(x => x.RequisitionId, y => y.MapFrom(x => x.Id.ToGuid()));
			// Map RequisitionLineModel Properties
			Mapper.CreateMap<OrderLineRequisition, RequisitionLineModel>()
				.ForMember(x => x.FirstName, y => y.MapFrom(x => x.UserProfile.FirstName))
				.ForMember(x => x.LastName, y => y.MapFrom(x => x.UserProfile.LastName))
				.ForMember(x => x.UserName, y => y.MapFrom(x => x.UserProfile.UserName))
				.ForMember(x => x.OrderDate, y => y.MapFrom(x => x.OriginalOrderLine.CustomerOrder.OrderDate));
		}
	}
}
