/*
 * Registers AutoMapper maps from order-approval request parameters to cart collection parameters,
 * and from cart service results and customer order entities to API cart models. Run executes as a
 * startup task whose position is set by BootStrapperOrder 99, and these maps must exist before any
 * Mapper.Map call for these type pairs.
 */
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.OrderApproval.WebApi.V1.ApiModels;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.OrderApproval.WebApi.V1.Mappers
{
  [ExcludeFromCodeCoverage]
  [BootStrapperOrder(99)]
  internal class OrderApprovalMapperStartupTask : IStartupTask, IDependency
  {
    public void Run()
    {
      // The approval parameter's Page becomes StartPage, and other members map by matching names.
      Mapper.CreateMap<OrderApprovalCollectionParameter, GetCartCollectionParameter>()
        .ForMember(x => x.StartPage, y => y.MapFrom(x => x.Page));

      Mapper.CreateMap<GetCartCollectionResult, OrderApprovalCollectionModel>();

      Mapper.CreateMap<GetCartResult, CartModel>();

      // OrderDate is null for an empty Guid Id. BillTo and ShipTo are left unset. ShipToLabel
      // joins sequence and name with a space, so "12" and "Main" give "12 Main". A missing ShipVia
      // or Salesperson yields a null Carrier or an empty name.
      Mapper.CreateMap<CustomerOrder, CartModel>()
        .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
        .ForMember(x => x.OrderDate, y => y.MapFrom(x => x.Id == System.Guid.Empty ? (System.DateTime?)null : x.OrderDate))
        .ForMember(x => x.BillTo, y => y.Ignore())
        .ForMember(x => x.ShipTo, y => y.Ignore())
        .ForMember(x => x.ShipToLabel, y => y.MapFrom(x => x.ShipTo == null ? System.String.Empty : x.ShipTo.CustomerSequence + " " + x.ShipTo.CustomerName))
        .ForMember(x => x.PoNumber, y => y.MapFrom(x => x.CustomerPO))
        .ForMember(x => x.ApproverReason, y => y.MapFrom(x => x.ApproverMessage))
        .ForMember(x => x.Carrier, y => y.MapFrom(x => x.ShipVia == null ? null : x.ShipVia.Carrier))
        .ForMember(x => x.LineCount, y => y.MapFrom(x => x.OrderLines.Count))
        .ForMember(x => x.SalespersonName, y => y.MapFrom(x => x.Salesperson != null ? x.Salesperson.Name : string.Empty));
    }
  }
}
