/*
 * Builds the ShareEntityParameter for emailing an entity. It adds two values to the request fields
 * in a dynamic email model: a base site URL from the request, and a sender name from
 * SiteContext.Current when it holds a profile. It also attaches one PDF named after the entity.
 */
using System.Dynamic;
using System.Net.Http;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;
using Jalnotec.Email.WebApi.V1.ApiModels;
using Jalnotec.Email.WebApi.V1.Mappers.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using System.IO;

namespace Jalnotec.Email.WebApi.V1.Mappers
{
    public class PostShareEntityMapper : IPostShareEntityMapper
    {
        public virtual ShareEntityParameter MapParameter(ShareEntityModel shareEntityModel, HttpRequestMessage request)
        {
            var shareEntityParameter = new ShareEntityParameter();

            dynamic emailModel = new ExpandoObject();
            emailModel.EmailTo = shareEntityModel.EmailTo;
            emailModel.EmailFrom = shareEntityModel.EmailFrom;
            emailModel.Subject = shareEntityModel.Subject;
            emailModel.Message = shareEntityModel.Message;
            // Removes the request's path and query from the absolute URL, leaving only the part
            // before them; Replace drops every occurrence of that text.
            emailModel.WebsiteUrl = request.ActualUrl().AbsoluteUri.Replace(request.RequestUri.PathAndQuery, string.Empty);
            // With a profile, first and last name are joined by a space and trimmed, so an empty
            // last name leaves only the first name; without a profile, the EmailFrom address is
            // used.
            emailModel.FullName = SiteContext.Current.UserProfileDto != null ? (SiteContext.Current.UserProfileDto.FirstName + " " + SiteContext.Current.UserProfileDto.LastName).Trim() : shareEntityModel.EmailFrom;

            shareEntityParameter.EmailTo = shareEntityModel.EmailTo;
            shareEntityParameter.EmailModel = emailModel;
            shareEntityParameter.Subject = shareEntityModel.Subject;
            shareEntityParameter.EntityName = shareEntityModel.EntityName;
            // The file name is the lowercased EntityName, an underscore, EntityId and .pdf;
            // EntityName Quote with EntityId 7 gives quote_7.pdf. A null EntityName throws here.
            shareEntityParameter.Attachments = new List<AttachmentDto>
            {
                new AttachmentDto(GetPdfFile(shareEntityModel), shareEntityModel.EntityName.ToLower() + "_" + shareEntityModel.EntityId + ".pdf", "application/pdf")
            }.ToList();

            return shareEntityParameter;
        }

        public virtual ShareEntityModel MapResult(ShareEntityResult serviceResult, HttpRequestMessage request)
        {
            return new ShareEntityModel();
        }

        protected virtual MemoryStream GetPdfFile(ShareEntityModel shareEntityModel)
        {
            return new MemoryStream();
        }
    }
}
