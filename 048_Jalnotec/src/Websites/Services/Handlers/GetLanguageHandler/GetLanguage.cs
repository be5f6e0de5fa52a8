/*
 * Fetches one language by id through the website service and passes it down the handler chain as
 * this handler's result. A failed lookup is returned with its own sub code and message. Any count
 * other than exactly one is reported as not found.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetLanguageHandler
{
    [DependencyName("GetLanguage")]
    public sealed class GetLanguage : HandlerBase<GetLanguageParameter, GetLanguageResult>
    {
        private readonly IWebsiteService websiteService;

        public GetLanguage(IWebsiteService websiteService)
        {
            this.websiteService = websiteService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetLanguageResult Execute(IUnitOfWork unitOfWork, GetLanguageParameter parameter, GetLanguageResult result)
        {
            GetLanguageCollectionResult languageCollection = this.websiteService.GetLanguageCollection(new GetLanguageCollectionParameter()
            {
                LanguageId = parameter.LanguageId
            });
            if (languageCollection.ResultCode != ResultCode.Success)
                return this.CreateErrorServiceResult<GetLanguageResult>(result, languageCollection.SubCode, languageCollection.Message);
            // Both zero matches and several matches end here, so an id that is not unique is
            // handled the same way as a missing one.
            if (languageCollection.GetLanguageResults.Count != 1)
                return this.CreateErrorServiceResult<GetLanguageResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, (object)"Language"));

            // The found language replaces the result object passed in, so nothing set on that
            // object earlier is carried forward.
            result = languageCollection.GetLanguageResults.First();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
