/*
 * Invites people to a list by email when an update asks for it. For each valid recipient address
 * it creates a share with a fresh token and sends an invitation linking to that token. Requests
 * that don't set SendEmail or the "IndividualUsers" share option pass through untouched. The
 * subject and most of the template model are built once. Only the link changes per recipient. The
 * new shares are added to the list's collection rather than saved here, and the result's share
 * count grows by the number of recipients.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web;
using Jalnotec.Common;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.UpdateWishListHandler
{
    using System.Dynamic;
    using System.Net.Mail;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;

    [DependencyName("SendIndividualUsersEmail")]
    public sealed class SendIndividualUsersEmail : HandlerBase<UpdateWishListParameter, UpdateWishListResult>
    {
        /// <summary>
        /// Lazy defers creating the email service until Value is first read, which happens only
        /// once an email is actually sent.
        /// </summary>
        private Lazy<IEmailService> EmailService;

        private IWebsiteUtilities WebsiteUtilities;

        private ITranslationLocalizer TranslationLocalizer;

        public SendIndividualUsersEmail(
            Lazy<IEmailService> emailService,
            ITranslationLocalizer translationLocalizer,
            IWebsiteUtilities websiteUtilities)
        {
            this.EmailService = emailService;
            this.TranslationLocalizer = translationLocalizer;
            this.WebsiteUtilities = websiteUtilities;
        }

        public override int Order => 800;

        public override UpdateWishListResult Execute(IUnitOfWork unitOfWork, UpdateWishListParameter parameter, UpdateWishListResult result)
        {
            // Both conditions must hold. Any other share option, or SendEmail false, hands control
            // straight to the next handler.
            if (!parameter.SendEmail || parameter.ShareOption != "IndividualUsers")
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (parameter.SenderName.IsBlank())
            {
                // The message names the missing field by formatting it into the required-field
                // text.
                return this.CreateErrorServiceResult(result, SubCode.ValidationError, string.Format(MessageProvider.Current.Field_Required, "SenderName"));
            }

            var recipients = (parameter.RecipientEmailAddress ?? string.Empty).Split(',').Select(o => o.Trim()).Where(RegularExpressionLibrary.IsValidEmail).ToArray();
            if (recipients.Length == 0)
            {
                return this.CreateErrorServiceResult(result, SubCode.ValidationError, MessageProvider.Current.AddressInfo_EmailAddress_Validation);
            }

            // The email list is fetched by name, or created with that display name when it is
            // missing.
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("InviteToList", "Invite To List");
            // The translated label is filled in with the sender name first and the website name
            // second.
            var subject = string.Format(
                this.TranslationLocalizer.TranslateLabel("{0} has invited you to a {1} shared list"),
                parameter.SenderName,
                SiteContext.Current.WebsiteDto.Name);

            // Values from the request and the list are HTML-encoded before they reach the email
            // template. The same model object is reused for every recipient.
            dynamic templateModel = new ExpandoObject();
            templateModel.ListName = HttpUtility.HtmlEncode(result.GetWishListResult.WishList.Name);
            templateModel.Message = HttpUtility.HtmlEncode(parameter.Message);
            templateModel.DisplayName = HttpUtility.HtmlEncode(parameter.SenderName);

            var wishList = result.GetWishListResult.WishList;
            var marketingSiteUri = this.WebsiteUtilities.WebsiteUri(SiteContext.Current.WebsiteDto);
            // The logo path is looked up once against the site URI that is also used for the
            // invitation links.
            templateModel.LogoImagePath = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetLogoImagePath(SiteContext.Current.WebsiteDto.Id, marketingSiteUri);

            foreach (var recipient in recipients)
            {
                // Each recipient gets their own token, so each invitation link points to a
                // distinct share.
                var wishListShare = new WishListShare { WishListId = wishList.Id, ShareToken = GenerateToken(), Email = recipient };
                wishList.WishListShares.Add(wishListShare);

                // Only ListUrl changes from one recipient to the next, and it is overwritten on
                // each pass.
                templateModel.ListUrl = marketingSiteUri + "/RedirectTo/MyListDetailPage?invite=" + wishListShare.ShareToken;

                var sendEmailListParameter = new SendEmailListParameter
                {
                    EmailListId = emailList.Id,
                    ToAddresses = new List<string> { recipient },
                    TemplateModel = templateModel,
                    Subject = subject,
                    UnitOfWork = unitOfWork,
                    TemplateWebsiteId = SiteContext.Current.WebsiteDto.Id
                };

                // Each recipient is sent a separate message with only their own address in
                // ToAddresses.
                this.EmailService.Value.SendEmailList(sendEmailListParameter);
            }

            // The increment equals the number of shares added in the loop, one per recipient.
            result.GetWishListResult.WishListSharesCount += recipients.Length;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// The GUID's 16 bytes and 128 random bytes make 144 bytes. Base64 turns these into 192
        /// characters with no '=' padding, because 144 is divisible by 3. Removing '+' and '/' then
        /// leaves only letters and digits, so the token is at most 192 characters long.
        /// </summary>
        private static string GenerateToken()
        {
            var guid = Guid.NewGuid();
            var guidBytes = guid.ToByteArray();

            var randomBytes = new byte[128];

            var bytes = new byte[guidBytes.Length + randomBytes.Length];

            using (var randomNumberGenerator = new RNGCryptoServiceProvider())
            {
                randomNumberGenerator.GetBytes(randomBytes);
                Array.Copy(guidBytes, bytes, guidBytes.Length);
                Array.Copy(randomBytes, 0, bytes, guidBytes.Length, randomBytes.Length);

                // Stripping '=', '+' and '/' lets the token go into the invite query string
                // without encoding.
                return Regex.Replace(Convert.ToBase64String(bytes), "[=+/]", string.Empty);
            }
        }
    }
}
