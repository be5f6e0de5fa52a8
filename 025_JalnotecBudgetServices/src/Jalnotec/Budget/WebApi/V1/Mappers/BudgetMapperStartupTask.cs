/*
 * Registers AutoMapper type maps between the budget service layer's parameters, results and DTOs
 * and the Web API models, run as a bootstrapper startup task with order 99. Maps go into
 * AutoMapper's static configuration, so Run must finish before any Mapper.Map call for these type
 * pairs.
 */
namespace Jalnotec.Budget.WebApi.V1.Mappers
{
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Jalnotec.Budget.Services.Dtos;
    using Jalnotec.Budget.Services.Parameters;
    using Jalnotec.Budget.Services.Results;
    using Jalnotec.Budget.WebApi.V1.ApiModels;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;

    [BootStrapperOrder(99)]
    [ExcludeFromCodeCoverage]
    public class BudgetMapperStartupTask : IStartupTask, IDependency
    {
        public void Run()
        {
            // Services Parameters to Webapi Models

            AutoMapper.Mapper.CreateMap<BudgetParameter, GetBudgetParameter>();

            // Budgets takes each line's CurrentFiscalYearBudget, and a null line collection yields
            // null rather than an empty sequence; ShipToId and UserProfileId must be valid GUID
            // text, or Guid.Parse throws and the mapping fails.
            AutoMapper.Mapper.CreateMap<BudgetModel, UpdateBudgetParameter>()
                .ForMember(
                    x => x.Budgets,
                    y => y.ResolveUsing(
                        x =>
                        x.BudgetLineCollection == null ? null : x.BudgetLineCollection.Select(
                            (BudgetLineModel budget) => budget.CurrentFiscalYearBudget)))
                .ForMember(x => x.ShipToId, y => y.MapFrom(x => System.Guid.Parse(x.ShipToId)))
                .ForMember(x => x.UserProfileId, y => y.MapFrom(x => System.Guid.Parse(x.UserProfileId)));

            // Services Results to Webapi Models

            AutoMapper.Mapper.CreateMap<UpdateBudgetResult, BudgetModel>()
                .ForMember(x => x.BudgetLineCollection, y => y.MapFrom(x => x.BudgetLineColectionDto));
            AutoMapper.Mapper.CreateMap<GetBudgetResult, BudgetCalendarModel>();
            AutoMapper.Mapper.CreateMap<BudgetCalendarModel, UpdateBudgetParameter>();
            AutoMapper.Mapper.CreateMap<UpdateBudgetResult, BudgetCalendarModel>();
            // The source and destination collection names differ, so MapFrom is needed; all other
            // members map by matching names.
            AutoMapper.Mapper.CreateMap<GetBudgetResult, BudgetModel>()
                .ForMember(x => x.BudgetLineCollection, y => y.MapFrom(x => x.BudgetLineColectionDto));

            // Services Dto to Webapi ApiModels

            AutoMapper.Mapper.CreateMap<CustomerBudgetReviewDto, BudgetLineModel>();
            // These remaining maps rely only on AutoMapper's same-name member matching, with no
            // custom rules.
            AutoMapper.Mapper.CreateMap<BudgetCollectionParameter, GetBudgetCollectionParameter>();
            AutoMapper.Mapper.CreateMap<GetBudgetCollectionResult, BudgetCollectionModel>();
            AutoMapper.Mapper.CreateMap<GetBudgetCalendarCollectionResult, BudgetCalendarCollectionModel>();
        }
    }
}
