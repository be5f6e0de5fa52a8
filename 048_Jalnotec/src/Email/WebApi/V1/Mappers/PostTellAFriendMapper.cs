/*
 * Turns a tell-a-friend API model into a TellAFriendParameter whose dynamic email model feeds a
 * template. MapParameter HTML-encodes the free-text fields, derives the site URL from the request
 * and resolves the product image to an absolute or CDN link. MapResult returns an empty model.
 */
using System;
using System.Dynamic;
using System.Net;
using System.Net.Http;
using Jalnotec.Core.Context;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.WebApi.V1.ApiModels;
using Jalnotec.Email.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Email.Services.Results;

namespace Jalnotec.Email.WebApi.V1.Mappers
{
    public class PostTellAFriendMapper : IPostTellAFriendMapper
    {
        protected readonly IUrlHelper UrlHelper;

        public PostTellAFriendMapper(IUrlHelper urlHelper)
        {
            this.UrlHelper = urlHelper;
        }

        public virtual TellAFriendParameter MapParameter(TellAFriendModel tellAFriendModel, HttpRequestMessage request)
        {
            var tellAFriendParameter = new TellAFriendParameter();
            // An ExpandoObject lets the template read arbitrary properties. Names and message text
            // are HTML-encoded, while the email addresses are copied unencoded.
            dynamic emailModel = new ExpandoObject();
            emailModel.FriendsName = WebUtility.HtmlEncode(tellAFriendModel.FriendsName);
            emailModel.FriendsEmail = tellAFriendModel.FriendsEmailAddress;
            emailModel.UsersName = WebUtility.HtmlEncode(tellAFriendModel.YourName);
            emailModel.UsersEmail = tellAFriendModel.YourEmailAddress;
            emailModel.UsersMessage = WebUtility.HtmlEncode(tellAFriendModel.YourMessage);
            emailModel.ProductShortDescription = WebUtility.HtmlEncode(tellAFriendModel.ProductShortDescription);
            emailModel.AltText = WebUtility.HtmlEncode(tellAFriendModel.AltText);
            emailModel.ProductUrl = WebUtility.HtmlEncode(tellAFriendModel.ProductUrl);
            emailModel.WebsiteName = SiteContext.Current.WebsiteDto.Name;
            emailModel.WebsiteUrl = request.RequestUri.AbsoluteUri.Replace(request.RequestUri.PathAndQuery, string.Empty);
            // This must follow the WebsiteUrl assignment because relative image paths are prefixed
            // with it.
            emailModel.ProductImage = GetProductImage(tellAFriendModel.ProductImage, emailModel.WebsiteUrl);
            tellAFriendParameter.EmailModel = emailModel;
            tellAFriendParameter.FriendsEmailAddress = tellAFriendModel.FriendsEmailAddress;
            return tellAFriendParameter;
        }

        public virtual TellAFriendModel MapResult(TellAFriendResult serviceResult, HttpRequestMessage request)
        {
            return new TellAFriendModel();
        }

        protected virtual string GetProductImage(string productImage, string websiteUrl)
        {
            // Absolute http or https image URLs are returned as they are; any other scheme or a
            // relative path falls through.
            if (Uri.TryCreate(productImage, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                return uri.AbsoluteUri;
            }

            var cdnUrl = UrlHelper.CreateCdnLinkIfCdnIsEnabled(productImage);
            // A changed value means the CDN produced a link; otherwise "/img/a.png" becomes the
            // site root followed by "/img/a.png".
            return cdnUrl != productImage ? cdnUrl : $"{websiteUrl}{productImage}";
        }
    }
}
