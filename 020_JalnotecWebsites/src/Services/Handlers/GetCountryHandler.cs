/*
 * Looks up one country by id for the current website and, if requested, attaches its states by
 * running the state-collection handler. A country that is missing, inactive or not linked to the
 * site gives a NotFound error.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetCountryHandler")]
    public class GetCountryHandler : HandlerBase<GetCountryParameter, GetCountryResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public GetCountryHandler(IHandlerFactory handlerFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public override int Order =>
            500;

        public override GetCountryResult Execute(IUnitOfWork unitOfWork, GetCountryParameter parameter, GetCountryResult result)
        {
            Guid webSiteId = SiteContext.Current.WebsiteDto.Id;
            // All three conditions must hold; SingleOrDefault returns null when none match and
            // throws InvalidOperationException when more than one does.
            Country country = unitOfWork.GetRepository<Country>().GetTable().SingleOrDefault(x => x.Id == parameter.CountryId && x.IsActive && x.Websites.Any(y => y.Id == webSiteId));
            if (country == null)
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Country"));
            result.Country = country;
            // Without GetStates the state handler is not called and GetStateCollectionResult is
            // left untouched.
            if (!parameter.GetStates)
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            result.GetStateCollectionResult = this.HandlerFactory.GetHandler<IHandler<GetStateCollectionParameter, GetStateCollectionResult>>().Execute(unitOfWork, new GetStateCollectionParameter {CountryId = new System.Guid?(result.Country.Id)}, new GetStateCollectionResult());
            // A failed state lookup becomes this handler's error with the same sub code and
            // message; Country is already set on the result in that case.
            return result.GetStateCollectionResult.ResultCode != ResultCode.Success ? this.CreateErrorServiceResult(result, result.GetStateCollectionResult.SubCode, result.GetStateCollectionResult.Message) : this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
