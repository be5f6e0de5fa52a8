/*
 * Wraps the dealer DTOs already on the result into GetDealerResult entries. It first loads the
 * matching Dealer entities, with their custom properties, in one untracked query. For each DTO, it
 * fetches HTML content when a content manager id is set, copies any custom properties and appends
 * a result entry in DTO order. It then picks the distance unit from the first DTO with a country.
 * With no DTOs, it skips all of this and passes the result on unchanged.
 */
namespace Jalnotec.Dealers.Services.Handlers.GetDealerCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Dealers.Services.Parameters;
    using Jalnotec.Dealers.Services.Results;

    [DependencyName("CreateGetDealerResults")]
    public sealed class CreateGetDealerResults : HandlerBase<GetDealerCollectionParameter, GetDealerCollectionResult>
    {
        private readonly IHtmlContentProvider htmlContentProvider;

        public CreateGetDealerResults(IHtmlContentProvider htmlContentProvider)
        {
            this.htmlContentProvider = htmlContentProvider;
        }

        public override int Order => 800;

        public override GetDealerCollectionResult Execute(IUnitOfWork unitOfWork, GetDealerCollectionParameter parameter, GetDealerCollectionResult result)
        {
            // In this case DistanceUnitOfMeasure is not set by this handler.
            if (result.DealerDtos.Count == 0)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Filtering with Contains over the DTO ids fetches all matching dealers in one query
            // instead of one query per DTO.
            var dealersIds = result.DealerDtos.Select(o => o.Id);
            var dealers = unitOfWork.GetRepository<Dealer>()
                .GetTableAsNoTracking()
                .Where(o => dealersIds.Contains(o.Id))
                .Include(o => o.CustomProperties)
                .ToList();

            foreach (DealerDto dealerDto in result.DealerDtos)
            {
                if (dealerDto.ContentManagerId != null)
                {
                    dealerDto.HtmlContent = this.htmlContentProvider.GetHtmlContent(dealerDto.ContentManagerId);
                }

                // The match is done in memory. A DTO with no matching entity gets no custom
                // properties copied but is still added to the results.
                var dealer = dealers.FirstOrDefault(o => o.Id == dealerDto.Id);
                if (dealer != null)
                {
                    HandlerBase.CopyCustomPropertiesToResult(dealer, dealerDto);
                }

                // Each DTO yields exactly one result entry, whether or not it had HTML content or
                // a matching entity.
                result.GetDealerResults.Add(new GetDealerResult { Dealer = dealerDto });
            }

            result.DistanceUnitOfMeasure = this.FindDistanceUnitOfMeasure(result.DealerDtos, unitOfWork);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal string FindDistanceUnitOfMeasure(IList<DealerDto> dealers, IUnitOfWork unitOfWork)
        {
            // The first DTO with a country decides the unit. For example, for DTOs with countries
            // [none, X, Y], country X's unit is used.
            DealerDto dealer = dealers.FirstOrDefault(o => o.CountryId != null);
            if (dealer == null || dealer.CountryId == null)
            {
                // Miles is the default when no DTO has a country.
                return Jalnotec.Core.Interfaces.EnumTypes.DistanceUnitOfMeasure.Miles.ToString();
            }

            // Loads the country by its id and returns its stored distance unit string.
            var country = unitOfWork.GetRepository<Country>().Get((Guid)dealer.CountryId);
            return country.DistanceUnitOfMeasure;
        }
    }
}
