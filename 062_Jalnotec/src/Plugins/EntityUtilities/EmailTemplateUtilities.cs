/*
 * Finds an email template by name, preferring a website-specific one. When the template has no
 * content yet, it gets a first content revision built from a default view file. GetOrCreateByName
 * looks the template up through GetEmailTemplateByWebsiteId and builds the Content, which reads
 * the default file through GetDefaultEmailTemplateContent. It creates the template and its
 * ContentManager if none was found, attaches the content through IContentManagerUtilities and
 * saves the unit of work.
 */
namespace Jalnotec.Plugins.EntityUtilities
{
    using System;
    using System.Linq;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.SystemResources;

    public class EmailTemplateUtilities : EntityUtilities<EmailTemplate>, IEmailTemplateUtilities, IDependency
    {
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;
        protected readonly IContentManagerUtilities ContentManagerUtilities;

        public EmailTemplateUtilities(
            IUnitOfWorkFactory unitOfWorkFactory,
            IContentManagerUtilities contentManagerUtilities,
            ILegacySystemResourceFileProvider legacySystemResourceFileProvider)
            : base(unitOfWorkFactory)
        {
            this.ContentManagerUtilities = contentManagerUtilities;
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
        }

        /// <summary>
        /// A found template is returned as is when its ContentManager already holds any content.
        /// Otherwise a revision-1 content is added for the default language and persona, marked
        /// submitted, approved and published at the current time.
        /// </summary>
        public EmailTemplate GetOrCreateByName(string name, Guid? templateWebsiteId = null, bool websiteSpecific = false)
        {
            var repository = this.UnitOfWork.GetRepository<EmailTemplate>();
            var existingTemplate = this.GetEmailTemplateByWebsiteId(name, templateWebsiteId, websiteSpecific);
            if (existingTemplate != null && existingTemplate.ContentManager.Contents.Any())
            {
                return existingTemplate;
            }

            var defaultLanguage = this.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetDefault();
            var defaultPersona = this.UnitOfWork.GetTypedRepository<IPersonaRepository>().GetDefault();
            // The default HTML is read while this object is built, before any insert, so a missing
            // default file throws before anything is inserted.
            Content content = new Content()
            {
                Revision = 1,
                SubmittedForApprovalOn = DateTimeProvider.Current.Now,
                PublishToProductionOn = DateTimeProvider.Current.Now,
                CreatedBy = null,
                ApprovedOn = DateTimeProvider.Current.Now,
                ApprovedByAdminUserProfile = null,
                Language = defaultLanguage,
                Persona = defaultPersona,
                DeviceType = DeviceTypeProvider.DeviceType.Desktop.ToString(),
                Html = this.GetDefaultEmailTemplateContent(name)
            };

            if (existingTemplate == null)
            {
                existingTemplate = new EmailTemplate()
                {
                    Name = name,
                    ContentManager = new ContentManager() { Name = "EmailTemplate" },
                    WebsiteId = websiteSpecific ? templateWebsiteId : null
                };
                // The ContentManager and the template are both inserted before the single Save
                // below, which also covers the added content.
                this.UnitOfWork.GetRepository<ContentManager>().Insert(existingTemplate.ContentManager);
                repository.Insert(existingTemplate);
            }

            var contentManager = existingTemplate.ContentManager;
            this.ContentManagerUtilities.AddContent(contentManager, content);
            this.UnitOfWork.Save();

            return existingTemplate;
        }

        private string GetDefaultEmailTemplateContent(string templateName)
        {
            // The path is built from the template name; for example, the name OrderConfirmation
            // gives ~/SystemResources/Views/DefaultEmails/OrderConfirmation.cshtml.
            var filePath = "~/SystemResources/Views/DefaultEmails/" + templateName + ".cshtml";
            if (!this.LegacySystemResourceFileProvider.FileExists(filePath))
            {
                throw new ArgumentException("The Email Template '" + templateName +
                                     "' had no approved revisions and there was no default template found at " + filePath);
            }

            return this.LegacySystemResourceFileProvider.GetContent(filePath);
        }

        private EmailTemplate GetEmailTemplateByWebsiteId(string templateName, Guid? templateWebsiteId = null, bool websiteSpecific = false)
        {
            EmailTemplate existingTemplate = null;
            var repository = this.UnitOfWork.GetRepository<EmailTemplate>();
            // With a website id, it first looks for a template of that name tied to that website.
            // Contents are included so the caller can check whether any exist.
            if (templateWebsiteId.HasValue)
            {
                existingTemplate = repository.GetTable().Include(m => m.ContentManager).Include(o => o.ContentManager).ThenInclude(cm => cm.Contents)
                        .FirstOrDefault(o => o.Name.Equals(templateName) && o.WebsiteId.HasValue && o.WebsiteId.Value == templateWebsiteId.Value);
            }

            // A website-specific lookup returns that match or null. Otherwise a missing match
            // falls back to the global template of the same name, the one with no WebsiteId. For
            // example, website X with no template of its own gets the shared one.
            return websiteSpecific ? existingTemplate : existingTemplate ?? repository.GetTable().Include(m => m.ContentManager).Include(o => o.ContentManager).ThenInclude(cm => cm.Contents)
                    .FirstOrDefault(o => o.Name.Equals(templateName) && !o.WebsiteId.HasValue);
        }
    }
}
