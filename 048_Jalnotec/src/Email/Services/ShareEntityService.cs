/*
 * Emails a shared entity using an email list named "Share" plus the entity name. An optional
 * SiteContext on the parameter overrides the current site context and supplies the website id and
 * language. The language is put in the per-request cache under "EmailListCustomLanguage" only for
 * the duration of the send. The order matters: the context and cache entry are set before
 * SendEmailList and the cache entry is removed after it.
 */
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SessionState;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.Email.Services
{
    public class ShareEntityService : IShareEntityService, IDependency
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IEmailService EmailService;

        public ShareEntityService(IUnitOfWorkFactory unitOfWorkFactory, IEmailService emailService)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();

            this.EmailService = emailService;
        }

        public virtual ShareEntityResult ShareEntity(ShareEntityParameter parameter)
        {
            EmailList emailList = UnitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName($"Share{parameter.EntityName}", $"I would like to share an {parameter.EntityName.ToLower()} with you.", string.Empty);

            // The parameter's context wins; otherwise the current site's website is used for the
            // template website id.
            var websiteDto = parameter.SiteContext?.WebsiteDto ?? SiteContext.Current.WebsiteDto;
            IPerRequestCacheManager perRequestCacheManager = DependencyLocator.Current.GetInstance<IPerRequestCacheManager>();

            // This replaces the current site context for the rest of the request, and this method
            // does not restore it.
            if (parameter.SiteContext != null)
            {
                SiteContext.SetSiteContext(parameter.SiteContext);
            }

            SendEmailListParameter sendEmailListParameter = new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = new List<string> { parameter.EmailTo },
                TemplateModel = parameter.EmailModel,
                Subject = parameter.Subject,
                UnitOfWork = UnitOfWork,
                TemplateWebsiteId = websiteDto?.Id,
                Attachments = parameter.Attachments
            };

            // A language is cached only when the supplied context carries a language id; otherwise
            // no cache entry is added.
            if (parameter.SiteContext?.LanguageDto?.Id != null)
            {
                Language language = UnitOfWork.GetRepository<Language>().Get(parameter.SiteContext.LanguageDto.Id);
                perRequestCacheManager.Add("EmailListCustomLanguage", language);
            }

            EmailService.SendEmailList(sendEmailListParameter);
            // An exception from SendEmailList skips this removal, leaving the entry in the
            // per-request cache.
            perRequestCacheManager.Remove("EmailListCustomLanguage");
            return new ShareEntityResult();
        }
    }
}
