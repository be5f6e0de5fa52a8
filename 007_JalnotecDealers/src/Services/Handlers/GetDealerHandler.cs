/*
 * Loads one dealer by id and maps it to a DealerDto with its HTML content, custom properties and
 * country-based distance unit. It then hands the result to the next handler. A missing dealer
 * yields a NotFound error. Any exception, including one thrown further down the chain, becomes two
 * result messages and an InvalidParameters error.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Dealers.Services.Dtos;
using Jalnotec.Dealers.Services.Handlers.Interfaces;
using Jalnotec.Dealers.Services.Parameters;
using Jalnotec.Dealers.Services.Results;

namespace Jalnotec.Dealers.Services.Handlers
{
    [DependencyName("GetDealerHandler")]
    public class GetDealerHandler : HandlerBase<GetDealerParameter, GetDealerResult>
    {
        protected readonly IDealerProvider DealerProvider;
        protected readonly IHtmlContentProvider HtmlContentProvider;

        public GetDealerHandler(IDealerProvider dealerProvider, IHtmlContentProvider htmlContentProvider)
        {
            DealerProvider = dealerProvider;
            HtmlContentProvider = htmlContentProvider;
        }

        public override int Order => 500;

        public override GetDealerResult Execute(IUnitOfWork unitOfWork, GetDealerParameter parameter,
            GetDealerResult result)
        {
            try
            {
                // The null checks below treat a missing entity as not found.
                var dealer = unitOfWork.GetRepository<Dealer>().Get(parameter.DealerId);

                var dealerDto = MapDealerToDealerDto(dealer, unitOfWork);  
                
                if (dealer != null && dealerDto != null)
                {
                    result.Dealer = dealerDto;

                    // NextHandler.Execute runs inside the try, so failures in later handlers are
                    // also caught below.
                    return NextHandler.Execute(unitOfWork, parameter, result);
                }

                // A missing dealer ends in a NotFound error result.
                return this.CreateErrorServiceResult<GetDealerResult>(result, SubCode.NotFound);
            }
            catch (Exception handlerEx)
            {
                // The first message records a 500 status label; the second holds the exception's
                // message under its full type name.
                result.Messages.Add(new ResultMessage { Message = "500 Internal Server Error", Name = "StatusCode" });
                result.Messages.Add(new ResultMessage { Message = handlerEx.Message, Name = handlerEx.GetType().FullName });
            }

            // Reached only after an exception; the subcode is InvalidParameters.
            return this.CreateErrorServiceResult<GetDealerResult>(result, SubCode.InvalidParameters);
        }

        protected virtual DealerDto MapDealerToDealerDto(Dealer dealer, IUnitOfWork unitOfWork)
        {
            // A null entity maps to null, which Execute treats as not found.
            if (dealer == null)
            {
                return null;
            }

            var dealerDto = new DealerDto
            {
                Address1 = dealer.Address1,
                Address2 = dealer.Address2,
                City = dealer.City,
                CountryId = dealer.CountryId,
                Id = dealer.Id,
                HtmlContent = HtmlContentProvider.GetHtmlContent(dealer.ContentManagerId),
                Latitude = dealer.Latitude,
                Longitude = dealer.Longitude,
                Name = dealer.Name,
                Phone = dealer.Phone,
                State = dealer.State,
                WebSiteUrl = dealer.WebsiteUrl,
                PostalCode = dealer.PostalCode,
                DistanceUnitOfMeasure = FindDistanceUnitOfMeasure(dealer, unitOfWork)
            };

            // Copies the entity's custom properties into the new DTO.
            CopyCustomPropertiesToResult(dealer, dealerDto);
             
            return dealerDto;
        }
        
        protected virtual string FindDistanceUnitOfMeasure(Dealer dealer, IUnitOfWork unitOfWork)
        {
            if (dealer.CountryId != null)
            {
                // Looked up with FirstOrDefault, so a CountryId without a matching Country row
                // falls back to Imperial instead of failing.
                var matchingCountry = unitOfWork.GetRepository<Country>().GetTable().FirstOrDefault(x => x.Id == dealer.CountryId.Value);

                if (matchingCountry != null)
                {
                    return matchingCountry.DistanceUnitOfMeasure;
                }
            }

            // Imperial is also the result when the dealer has no country.
            return DistanceUnitOfMeasure.Imperial.ToString();
        }
    }
}
