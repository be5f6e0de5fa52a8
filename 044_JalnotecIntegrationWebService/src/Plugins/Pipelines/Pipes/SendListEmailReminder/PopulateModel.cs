/*
 * Builds the dynamic model for a wish list reminder email: the logo path, the list and website
 * names, the schedule's message and a link to the list's detail page. Both URL-based values are
 * rooted at the website's default-domain URI, and the finished model is stored in result.Model.
 */
using System.Dynamic;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.SendListEmailReminder
{
    public sealed class PopulateModel : IPipe<SendListEmailReminderParameter, SendListEmailReminderResult>
    {
        private readonly IWebsiteUtilities websiteUtilities;

        public PopulateModel(IWebsiteUtilities websiteUtilities)
        {
            this.websiteUtilities = websiteUtilities;
        }

        public int Order => 600;

        public SendListEmailReminderResult Execute(
            IUnitOfWork unitOfWork,
            SendListEmailReminderParameter parameter,
            SendListEmailReminderResult result)
        {
            // ExpandoObject members exist only once they are assigned, so the model exposes
            // exactly the names set below.
            dynamic model = new ExpandoObject();
            var url = this.websiteUtilities.GenerateUriWithDefaultDomain(parameter.EmailSchedule.Website);

            model.LogoImagePath = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetLogoImagePath(parameter.EmailSchedule.WebsiteId, url.ToString());
            model.ListName = parameter.EmailSchedule.WishList.Name;
            model.WebsiteName = parameter.EmailSchedule.Website.Name;
            model.Message = parameter.EmailSchedule.Message;
            // Trailing slashes are trimmed from the base so it joins the path with exactly one
            // slash. The id query value is the schedule's WishListId.
            model.ListUrl = url.ToString().TrimEnd('/') + $"/RedirectTo/MyListDetailPage?id={parameter.EmailSchedule.WishListId}";

            result.Model = model;

            return result;
        }
    }
}
