/*
 * A step in the wish-list update handler chain that emails every other activated, non-deactivated
 * user linked to the list's customer. It acts only when the caller asked for email and chose the
 * "AllCustomerUsers" share option. One HTML-encoded template model is built once and shared by
 * every message, and one message is sent per distinct email address through a lazily resolved
 * email service. While each message is sent, the recipient's language, if known, sits in the
 * per-request cache under "EmailListCustomLanguage". Every path ends by handing control to the
 * next handler.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.UpdateWishListHandler
{
  [DependencyName("SendAllCustomerUsersEmail")]
  public sealed class SendAllCustomerUsersEmail : HandlerBase<UpdateWishListParameter, UpdateWishListResult>
  {
    private readonly Lazy<IEmailService> emailService;
    private readonly ITranslationLocalizer translationLocalizer;
    private readonly IWebsiteUtilities websiteUtilities;
    private readonly IPerRequestCacheManager perRequestCacheManager;

    public SendAllCustomerUsersEmail(Lazy<IEmailService> emailService, ITranslationLocalizer translationLocalizer, IWebsiteUtilities websiteUtilities, IPerRequestCacheManager perRequestCacheManager)
    {
      this.emailService = emailService;
      this.translationLocalizer = translationLocalizer;
      this.websiteUtilities = websiteUtilities;
      this.perRequestCacheManager = perRequestCacheManager;
    }

    /// <summary>
    /// Runs at position 700 in the chain; the body dereferences result.GetWishListResult.WishList,
    /// so an earlier step must already have filled it.
    /// </summary>
    public override int Order => 700;

    public override UpdateWishListResult Execute(IUnitOfWork unitOfWork, UpdateWishListParameter parameter, UpdateWishListResult result)
    {
      // If SendEmail is false or any other share option is chosen, nothing is sent and nothing is
      // cached.
      if (!parameter.SendEmail || parameter.ShareOption != "AllCustomerUsers")
      {
        return NextHandler.Execute(unitOfWork, parameter, result);
      }

      // Otherwise, send the email.
      dynamic value = new ExpandoObject();
      // Values are HTML-encoded because they feed the email template; the same model object is
      // reused for all recipients.
      value.ListName = HttpUtility.HtmlEncode(result.GetWishListResult.WishList.Name);
      value.Message = HttpUtility.HtmlEncode(parameter.Message);
      value.DisplayName = HttpUtility.HtmlEncode(SiteContext.Current.UserProfileDto.GetDisplayName());
      var uri = websiteUtilities.WebsiteUri(SiteContext.Current.WebsiteDto);
      value.ListUrl = $"{uri}/RedirectTo/MyListDetailPage?id={result.GetWishListResult.WishList.Id}";
      value.LogoImagePath = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetLogoImagePath(SiteContext.Current.WebsiteDto.Id, uri);

      // The email list is fetched by name, or created if absent, so each send can reference its
      // Id.
      var emailListForSharedList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("ShareListWithBillTo", "Share List With Bill To", "");
      var activatedStatus = Enum.GetName(typeof(UserActivationStatus), UserActivationStatus.Activated);
      // Excludes the sender and users of other customers; grouping by Email sends one message per
      // address, using the first grouped user's language, which may be null.
      var languageRecipients = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable()
        .Where(o => o.Id != SiteContext.Current.UserProfileDto.Id && o.ActivationStatus == activatedStatus && !o.IsDeactivated && o.Customers.Any(c => c.Id == result.GetWishListResult.WishList.CustomerId)).GroupBy(o => o.Email)
        .Select(o => new
        {
          Email = o.Key,
          Language = o.FirstOrDefault().Language
        })
        .ToArray();

      if (languageRecipients.Length == 0)
      {
        return NextHandler.Execute(unitOfWork, parameter, result);
      }

      foreach (var languageRecipient in languageRecipients)
      {
        if (languageRecipient.Language is not null)
        {
          this.perRequestCacheManager.Add("EmailListCustomLanguage", languageRecipient.Language);
        }

        // The subject is translated into the recipient's language, falling back to the current
        // site language when none is stored.
        var subject = string.Format(translationLocalizer.TranslateLabel(languageRecipient.Language?.Id ?? SiteContext.Current.LanguageDto.Id, "{0} has shared a {1} list with you"), SiteContext.Current.UserProfileDto.GetDisplayName(), SiteContext.Current.WebsiteDto.Name);
        var sendEmailListParameter = new SendEmailListParameter
        {
          EmailListId = emailListForSharedList.Id,
          ToAddresses = new List<string>
          {
            languageRecipient.Email
          },
          TemplateModel = value,
          Subject = subject,
          UnitOfWork = unitOfWork,
          TemplateWebsiteId = SiteContext.Current.WebsiteDto.Id
        };
        emailService.Value.SendEmailList(sendEmailListParameter);

        // The removal pairs with the Add above, so a later recipient without a language does not
        // inherit the previous recipient's.
        if (languageRecipient.Language is not null)
        {
          this.perRequestCacheManager.Remove("EmailListCustomLanguage");
        }
      }

      return NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
