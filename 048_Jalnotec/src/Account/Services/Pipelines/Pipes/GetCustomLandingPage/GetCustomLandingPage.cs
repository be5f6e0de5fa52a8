/*
 * Resolves a customer's landing page path into the result and prefixes it with the current
 * microsite when one is set.
 */
using System;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Account.Services.Pipelines.Pipes.GetCustomLandingPage
{
    public sealed class GetCustomLandingPage : IPipe<GetCustomLandingPageParameter, GetCustomLandingPageResult>
    {
        public int Order => 100;

        public GetCustomLandingPageResult Execute(IUnitOfWork unitOfWork, GetCustomLandingPageParameter parameter, GetCustomLandingPageResult result)
        {
            var customer = parameter.Customer;
            // A null customer yields null while a blank landing page yields an empty string, so
            // the two cases stay distinct in the result.
            if (customer == null)
            {
                result.CustomLandingPage = null;
            }
            else if (customer.CustomLandingPage.IsBlank())
            {
                result.CustomLandingPage = string.Empty;
            }
            else if (SiteContext.Current.Microsite.IsBlank())
            {
                result.CustomLandingPage = customer.CustomLandingPage;
            }
            else
            {
                // Leading slashes are trimmed from both parts before they are joined; e.g.
                // microsite /east and page /home give /east/home.
                result.CustomLandingPage = "/" + SiteContext.Current.Microsite.TrimStart('/') + "/" + customer.CustomLandingPage.TrimStart('/');
            }

            return result;
        }
    }
}
