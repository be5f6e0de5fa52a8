/*
 * Finds carts left untouched longer than the configured number of hours. For each one whose
 * website has reminders switched on, it emails the user who started the cart, then marks the cart
 * so it is not reminded again. Execute runs SendAbandonedCartEmails, which pages through matching
 * carts, loads their order lines and calls PrepareAndSend for each cart. PrepareAndSend builds a
 * dynamic template model through BuildEmailModel and sends it through the "AbandonedCart" email
 * list. One unit of work, made in the constructor, is shared by the queries, the per-page saves
 * and the email service, and per-website dictionaries cache lookups for the life of the instance.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{

using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Threading;
using System.Web;
using Jalnotec.Account.Content;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Dtos;
using Jalnotec.WebFramework.Routing;

/// <summary>
/// Send Abandoned Cart Emails.
/// </summary>
[DependencyName("SendAbandonedCartEmails")]
public class JobPostprocessorSendAbandonedCartEmails : IJobPostprocessor
{
    protected readonly IUnitOfWork UnitOfWork;
    protected readonly IEmailService EmailService;
    protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
    protected readonly IUrlProvider UrlProvider;
    protected readonly ITranslationLocalizer TranslationLocalizer;
    protected readonly IEntityTranslationService EntityTranslationService;
    protected readonly AbandonedCartsSettings AbandonedCartsSettings
;
    protected readonly CatalogGeneralSettings CatalogGeneralSettings
;
    protected readonly IAuthenticationService AuthenticationService;
    protected readonly IProductUtilities ProductUtilities;
    /// <summary>
    /// These three dictionaries are keyed by website Id and filled lazily, so each website's value
    /// is read at most once per instance of this class.
    /// </summary>
    protected readonly Dictionary<Guid, string> LogoImagePathCache;
    protected readonly Dictionary<Guid, string> TranslatedWebsiteNameCache;
    protected readonly Dictionary<Guid, bool> EnableAbandonedCartEmailRemindersSettingCache;
    protected readonly IPerRequestCacheManager PerRequestCacheManager;

    public JobPostprocessorSendAbandonedCartEmails(IUnitOfWorkFactory unitOfWorkFactory, IEmailService emailService, ICurrencyFormatProvider currencyFormatProvider, IUrlProvider urlProvider, ITranslationLocalizer translationLocalizer, IEntityTranslationService entityTranslationService, AbandonedCartsSettings abandonedCartsSettings, CatalogGeneralSettings catalogGeneralSettings, IAuthenticationService authenticationService, IProductUtilities productUtilities, IPerRequestCacheManager perRequestCacheManager)
    {
      // A single unit of work is taken here and reused by every query, by the saves in
      // SendAbandonedCartEmails and by the email parameter in PrepareAndSend.
      this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
      this.EmailService = emailService;
      this.CurrencyFormatProvider = currencyFormatProvider;
      this.UrlProvider = urlProvider;
      this.TranslationLocalizer = translationLocalizer;
      this.EntityTranslationService = entityTranslationService;
      this.AbandonedCartsSettings = abandonedCartsSettings;
      this.CatalogGeneralSettings = catalogGeneralSettings;
      this.AuthenticationService = authenticationService;
      this.ProductUtilities = productUtilities;
      this.LogoImagePathCache = new Dictionary<Guid, string>();
      this.TranslatedWebsiteNameCache = new Dictionary<Guid, string>();
      this.EnableAbandonedCartEmailRemindersSettingCache = new Dictionary<Guid, bool>();
      this.PerRequestCacheManager = perRequestCacheManager;
    }

    /// <inheritdoc />
    public IJobLogger JobLogger { get; set; }

    /// <inheritdoc />
    public IntegrationJob IntegrationJob { get; set; }

    /// <summary>
    /// Caps the order lines shown in each email; BuildEmailModel reports the rest as
    /// NotIncludedProductsCount.
    /// </summary>
    protected virtual int DisplayedOrderLineCount
    {
      get
      {
        return 3;
      }
    }

    /// <summary>
    /// Number of carts read and saved in each pass of the paging loop.
    /// </summary>
    protected virtual int PageSize
    {
      get
      {
        return 100;
      }
    }

    /// <inheritdoc />
    public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
    {
      this.JobLogger.Info("Send Abandoned Cart Emails Starting");
      this.SendAbandonedCartEmails();
      this.JobLogger.Info("Send Abandoned Cart Emails Finished");
    }

    /// <summary>
    /// The total is counted once up front, and the loop steps by PageSize up to and including it.
    /// For example, 250 carts give passes at 0, 100 and 200, and 0 carts still give one pass.
    /// </summary>
    protected virtual void SendAbandonedCartEmails()
    {
      var customerOrderCount = this.UnitOfWork.GetRepository<CustomerOrder>().GetTableAsNoTracking().Count(this.GetWhereExpression());
      var emailList = this.UnitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("AbandonedCart", string.Empty);
      var cartUrl = "/RedirectTo/CartPage";
      var totalEmailsSentCount = 0;
      var unmarkedCount = 0;
      for (var i = 0; i <= customerOrderCount; i += this.PageSize)
      {
        // Marked carts stop matching the filter once saved, so the skip covers only the carts that
        // stay unmarked (reminders disabled or failed). This query is tracked, so setting
        // ReminderSent below is written by Save.
        var customerOrders = this.GetCustomerOrderQuery().Skip(unmarkedCount).Take(this.PageSize).ToList();
        var customerOrdersIds = customerOrders.Select(o => o.Id).ToList();
        // Loads the lines of this page's carts without tracking and groups them by cart. Each
        // group keeps the full count and projects only the first DisplayedOrderLineCount lines
        // with product and primary image.
        var expandedOrderLinesDictionary = this.UnitOfWork.GetRepository<OrderLine>().GetTableAsNoTracking()
          .Include(o => o.Product)
          .ThenInclude(o => o.ProductImages)
          .Where(o => customerOrdersIds.Contains(o.CustomerOrderId)).GroupBy(o => o.CustomerOrderId)
          .ToDictionary(
            o => o.Key,
            o => new
            {
              OrderLineCount = o.Count(),
              ExpandedOrderLines = o.Take(this.DisplayedOrderLineCount).Select(ol =>
                new ExpandedOrderLine
                {
                  OrderLine = ol,
                  Product = ol.Product,
                  PrimaryImage = ol.Product.PrimaryImage
                })
            });
        foreach (var customerOrder in customerOrders)
        {
          try
          {
            // Carts on websites with reminders disabled are left unmarked and counted in
            // unmarkedCount, so later pages skip past them.
            if (!this.GetEnableAbandonedCartEmailRemindersSettingValue(customerOrder.WebsiteId))
            {
              unmarkedCount++;
              continue;
            }

            // A cart with no order lines has no entry here, so no email is sent, yet the cart is
            // still marked and counted below.
            if (expandedOrderLinesDictionary.TryGetValue(customerOrder.Id, out var customerOrderInfo))
            {
              this.PrepareAndSend(customerOrder, customerOrderInfo.OrderLineCount, customerOrderInfo.ExpandedOrderLines.ToList(), emailList, cartUrl);
            }

            customerOrder.ReminderSent = true;
            totalEmailsSentCount++;
          }
          catch (Exception exception)
          {
            unmarkedCount++;
            this.JobLogger.Error($"Sending abandoned cart (customerOrderId: {customerOrder.Id}) email failed with: {exception.Message}");
            LogHelper.For(this).Error($"Sending abandoned cart (customerOrderId: {customerOrder.Id}) email failed", exception);
          }
        }

        // Saves the ReminderSent flags for this page, then clears the unit of work before the next
        // page is read.
        this.UnitOfWork.Save();
        this.UnitOfWork.Clear(true);
      }

      this.JobLogger.Info($"{totalEmailsSentCount} abandoned cart emails sent");
    }

    protected virtual void PrepareAndSend(CustomerOrder customerOrder, int orderLineCount, List<ExpandedOrderLine> expandedOrderLines, EmailList emailList, string cartUrl)
    {
      var language = customerOrder.InitiatedByUserProfile.Language;
      dynamic emailModel = this.BuildEmailModel(customerOrder, orderLineCount, expandedOrderLines, cartUrl);
      var defaultEmailSubject = "Still interested in {0} on {1}?";
      // If the email list has a subject, it is translated into the user's language when one is
      // set, or by default otherwise. If not, the built-in label is translated the same way. The
      // format slots are {0} for the first product name and {1} for the website name.
      var subject = emailList.Subject.IsNotBlank() ? language == null ? this.EntityTranslationService.TranslateProperty(emailList, o => o.Subject) : this.EntityTranslationService.TranslateProperty(emailList, o => o.Subject, language) : language == null ? this.TranslationLocalizer.TranslateLabel(defaultEmailSubject) : this.TranslationLocalizer.TranslateLabel(language.Id, defaultEmailSubject);

      // expandedOrderLines comes from a non-empty group here, so FirstOrDefault yields the first
      // displayed line's product.
      var firstProductName = language == null ? this.EntityTranslationService.TranslateProperty(expandedOrderLines.FirstOrDefault()?.Product, o => o.ShortDescription) : this.EntityTranslationService.TranslateProperty(expandedOrderLines.FirstOrDefault()?.Product, o => o.ShortDescription, language);
      var websiteName = this.GetWebsiteName(customerOrder.Website);

      // The user's language is put in the per-request cache under "EmailListCustomLanguage" for
      // the duration of the send, and it is removed again afterwards.
      if (language != null)
      {
        this.PerRequestCacheManager.Add("EmailListCustomLanguage", language);
      }

      var sendEmailParameter = new SendEmailListParameter { EmailListId = emailList.Id };
      sendEmailParameter.ToAddresses = new List<string> { customerOrder.InitiatedByUserProfile.Email };

      sendEmailParameter.TemplateModel = emailModel;
      sendEmailParameter.Subject = string.Format(subject, firstProductName, websiteName);
      sendEmailParameter.UnitOfWork = this.UnitOfWork;
      sendEmailParameter.TemplateWebsiteId = customerOrder.WebsiteId;
      this.EmailService.SendEmailList(sendEmailParameter);

      if (language != null)
      {
        this.PerRequestCacheManager.Remove("EmailListCustomLanguage");
      }
    }

    /// <summary>
    /// Builds an ExpandoObject whose property names are what the email template reads, with one
    /// nested ExpandoObject per displayed order line.
    /// </summary>
    protected virtual object BuildEmailModel(CustomerOrder customerOrder, int orderLineCount, List<ExpandedOrderLine> expandedOrderLines, string cartUrl)
    {
      dynamic emailModel = new ExpandoObject();
      var websiteUrl = this.GetBaseWebsiteUrl(customerOrder.Website);
      var language = customerOrder.InitiatedByUserProfile.Language;
      emailModel.LogoImagePath = this.GetLogoImagePath(customerOrder.WebsiteId, websiteUrl);
      emailModel.UserFirstName = customerOrder.InitiatedByUserProfile.FirstName;
      emailModel.UserLastName = customerOrder.InitiatedByUserProfile.LastName;
      // Uses the website's stored name; the subject uses the translated name from GetWebsiteName.
      emailModel.WebsiteName = customerOrder.Website.Name;
      // With a limit of 3, 5 lines give 2 not-included products, while 3 or fewer give null.
      emailModel.NotIncludedProductsCount = orderLineCount <= this.DisplayedOrderLineCount ? (int?)null : orderLineCount - this.DisplayedOrderLineCount;
      emailModel.CartUrl = websiteUrl + cartUrl;
      emailModel.UnsubscribeLabel = language == null ? this.TranslationLocalizer.TranslateLabel("Unsubscribe") : this.TranslationLocalizer.Translate(language.Id, Jalnotec.Core.Interfaces.EnumTypes.TranslationDictionarySource.Label, "Unsubscribe");
      emailModel.UnsubscribeUrl = this.GetUnsubscribeUrl(websiteUrl, customerOrder);
      emailModel.OrderLines = new List<ExpandoObject>();
      foreach (var item in expandedOrderLines)
      {
        dynamic result = new ExpandoObject();
        result.ProductNumber = item.Product?.ErpNumber;
        result.ProductName = language == null ? this.EntityTranslationService.TranslateProperty(item.Product, o => o.ShortDescription) : this.EntityTranslationService.TranslateProperty(item.Product, o => o.ShortDescription, language);
        // Quantity is rounded to two decimals, so 2.346 becomes 2.35.
        result.QtyOrdered = decimal.Round(item.OrderLine.QtyOrdered, 2);
        result.QuoteRequired = this.ProductUtilities.IsQuoteRequired(item.Product);
        result.UnitNetPrice = item.OrderLine.UnitNetPrice;
        result.UnitNetPriceDisplay = this.CurrencyFormatProvider.GetString(item.OrderLine.UnitNetPrice, customerOrder.Currency);
        result.Uom = item.OrderLine.UnitOfMeasure;
        result.ImagePath = this.GetImagePath(item.Product, websiteUrl);

        emailModel.OrderLines.Add(result);
      }

      return emailModel;
    }

    protected virtual string GetWebsiteName(Website website)
    {
      if (!this.TranslatedWebsiteNameCache.ContainsKey(website.Id))
      {
        this.TranslatedWebsiteNameCache[website.Id] = this.EntityTranslationService.TranslateProperty(website, o => o.Name);
      }

      return this.TranslatedWebsiteNameCache[website.Id];
    }

    protected virtual string GetBaseWebsiteUrl(Website website)
    {
      // The base URL is https plus the website's default domain, with no trailing slash; callers
      // append paths that start with a slash.
      return $"https://{website.GetDefaultDomainName()}";
    }

    protected virtual string GetLogoImagePath(Guid websiteId, string baseUrl)
    {
      if (!this.LogoImagePathCache.ContainsKey(websiteId))
      {
        this.LogoImagePathCache[websiteId] = this.UnitOfWork.GetTypedRepository<IWebsiteRepository>().GetLogoImagePath(websiteId, baseUrl);
      }

      return this.LogoImagePathCache[websiteId];
    }

    protected virtual string GetImagePath(Product product, string websiteUrl)
    {
      var primaryImage = product.PrimaryImage;
      // Image fallback order is the small image, then the medium image, then the catalog's
      // not-found small image when there is no primary image or both paths are blank.
      var imagePath = primaryImage == null ? this.CatalogGeneralSettings.NotFoundSmallImagePath : (primaryImage.SmallImagePath.IsNotBlank() ? primaryImage.SmallImagePath : (primaryImage.MediumImagePath.IsNotBlank() ? primaryImage.MediumImagePath : this.CatalogGeneralSettings.NotFoundSmallImagePath));
      return imagePath.StartsWithIgnoreCase("http")
        ? imagePath
        : websiteUrl + imagePath;
    }

    /// <summary>
    /// Carts come out oldest-modified first, with user profile and website included because
    /// PrepareAndSend and BuildEmailModel read both.
    /// </summary>
    protected virtual IQueryable<CustomerOrder> GetCustomerOrderQuery()
    {
      return this.UnitOfWork.GetRepository<CustomerOrder>().GetTable()
        .Include(o => o.InitiatedByUserProfile)
        .Include(o => o.Website)
        .Where(this.GetWhereExpression())
        .OrderBy(o => o.ModifiedOn);
    }

    protected virtual System.Linq.Expressions.Expression<Func<CustomerOrder, bool>> GetWhereExpression()
    {
      // The cutoff is taken from the current time on each call, so the count and each page use
      // slightly later cutoffs. For example, a setting of 24 matches carts last modified more than
      // 24 hours before the call.
      var sendReminderLatestDate = DateTimeOffset.Now.AddHours(-this.AbandonedCartsSettings.HoursBeforeSendingReminder);
      // Matches unsent, non-guest carts with status "Cart" whose user has not opted out and which
      // were not impersonated by an admin.
      return (o =>
        !o.ReminderSent
        && o.Status == "Cart"
        && !o.IsGuestOrder
        && o.InitiatedByUserProfileId.HasValue
        && !o.InitiatedByUserProfile.EmailOptOutAbandonedCart
        && o.ImpersonatedByAdminUserProfileId == null
        && o.ModifiedOn < sendReminderLatestDate);
    }

    protected virtual string GetUnsubscribeUrl(string baseUrl, CustomerOrder customerOrder)
    {
      // The leading slash is trimmed because the format below inserts one after the base URL.
      var cartReminderUnsubscribePageUrl = this.UrlProvider.GetUrl<CartReminderUnsubscribePage>().TrimStart('/');
      var token = this.AuthenticationService.GeneratePermanentUserToken("cartReminderUnsubscribe", customerOrder.InitiatedByUserProfile.UserName);

      // Token and username are URL-encoded so characters such as '&' or '+' survive in the query
      // string.
      return $"{baseUrl}/{cartReminderUnsubscribePageUrl}?unsubscribeToken={HttpUtility.UrlEncode(token)}&username={HttpUtility.UrlEncode(customerOrder.InitiatedByUserProfile.UserName)}";
    }

    protected virtual bool GetEnableAbandonedCartEmailRemindersSettingValue(Guid websiteId)
    {
      if (!this.EnableAbandonedCartEmailRemindersSettingCache.ContainsKey(websiteId))
      {
        // The flag is read per website from SettingsGroupProvider rather than from the injected
        // AbandonedCartsSettings, which supplies only the hour threshold.
        this.EnableAbandonedCartEmailRemindersSettingCache[websiteId] = SettingsGroupProvider.Current.Get<AbandonedCartsSettings>(websiteId).EnableAbandonedCartEmailReminders;
      }

      return this.EnableAbandonedCartEmailRemindersSettingCache[websiteId];
    }

    /// <inheritdoc />
    public void Cancel()
    {
    }
  }
}
