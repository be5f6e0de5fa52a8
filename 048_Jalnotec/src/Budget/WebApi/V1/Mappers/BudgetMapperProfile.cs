/*
 * Registers the AutoMapper conversions between the budget web API models and the budget service
 * parameters, results and DTOs. Requests flow in as API model to service parameter, and responses
 * flow out as service result to API model. Most maps rely on matching member names, and explicit
 * ForMember rules cover the members whose names or types differ. Every pair that a mapper converts
 * through IObjectToObjectMapper must be declared here, or that conversion has no configuration.
 */
using System;
using System.Linq;
using Jalnotec.Budget.Services.Dtos;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Budget.WebApi.V1.ApiModels;
using AutoMapper;

namespace Jalnotec.Budget.WebApi.V1.Mappers
{
    public class BudgetMapperProfile : Profile
    {
        public BudgetMapperProfile()
        {
            // FullGrid has no same-named target, so it is mapped explicitly onto
            // GetBudgetActualAmounts.
            CreateMap<BudgetParameter, GetBudgetParameter>()
                .ForMember(x => x.GetBudgetActualAmounts, y => y.MapFrom(x => x.FullGrid));

            // Budgets is flattened from the lines: a model with three lines yields three
            // CurrentFiscalYearBudget values, in line order. The two ids arrive as strings and
            // become Guid values through Guid.Parse, which throws when a string is not a valid
            // GUID.
            CreateMap<BudgetModel, UpdateBudgetParameter>()
                .ForMember(x => x.Budgets,
                    y => y.MapFrom(x => x.BudgetLineCollection.Select(budget => budget.CurrentFiscalYearBudget)))
                .ForMember(x => x.ShipToId, y => y.MapFrom(x => Guid.Parse(x.ShipToId)))
                .ForMember(x => x.UserProfileId, y => y.MapFrom(x => Guid.Parse(x.UserProfileId)));

            // The result's line collection is named BudgetLineCollectionDto, so it is redirected
            // onto BudgetLineCollection.
            CreateMap<UpdateBudgetResult, BudgetModel>()
                .ForMember(x => x.BudgetLineCollection, y => y.MapFrom(x => x.BudgetLineCollectionDto));

            // The calendar maps have no explicit rules, so only members with matching names and
            // compatible types are copied. Maps are declared in both directions between
            // BudgetCalendarModel and UpdateBudgetCalendarParameter.
            CreateMap<GetBudgetCalendarResult, BudgetCalendarModel>();
            CreateMap<BudgetCalendarModel, UpdateBudgetCalendarParameter>();
            CreateMap<UpdateBudgetCalendarParameter, BudgetCalendarModel>();
            CreateMap<UpdateBudgetCalendarResult, BudgetCalendarModel>();


            // Redirects the line collection the same way as the update result map above.
            CreateMap<GetBudgetResult, BudgetModel>()
                .ForMember(x => x.BudgetLineCollection, y => y.MapFrom(x => x.BudgetLineCollectionDto));
            // Converts a CustomerBudgetReviewDto into a BudgetLineModel by matching member names.
            CreateMap<CustomerBudgetReviewDto, BudgetLineModel>();
            CreateMap<BudgetCollectionParameter, GetBudgetCollectionParameter>();
            CreateMap<GetBudgetCollectionResult, BudgetCollectionModel>();
            CreateMap<GetBudgetCalendarCollectionResult, BudgetCalendarCollectionModel>();
        }
    }
}
