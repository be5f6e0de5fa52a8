/*
 * Supplies the content context: the website, default and current language, current and default
 * persona, the current persona set, the device type and the clock. Each value is loaded on first
 * read from a repository, from SiteContext.Current or from DateTimeProvider.Current, then cached
 * in a field. Role checks on the admin context are done once in the constructor and kept as fixed
 * permission flags. The TemporarilyOverrideContext overloads write straight into the cached fields
 * and set ContextIsOverridden. ResetContext clears those fields so the next read loads them again
 * from the site context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WebFramework.Content
{
    public class ContentContextProvider : IContentContextProvider, IDependency
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private Website currentWebsite;
        private Language defaultLanguage;
        private Language currentLanguage;
        private Persona currentPersona;
        private ICollection<Persona> currentPersonas;
        private Guid[] currentPersonaIds;
        private Persona defaultPersona;
        private DeviceType? currentDeviceType;
        private DateTimeProvider currentDateTimeProvider;

        public ContentContextProvider(IUnitOfWorkFactory unitOfWorkFactory, Jalnotec.Core.Context.IAdminContext adminContext)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            CurrentUserProfile = adminContext.UserProfile;
            // The approver, editor, admin and experiment-editor flags share the Implementer,
            // FrontEndDev and ContentAdmin roles. Only the approver and editor flags add their own
            // role, so the admin and experiment-editor flags always hold the same value.
            IsUserContentApprover = adminContext.IsUserInRole("BRARETIA_Implementer") || adminContext.IsUserInRole("BRARETIA_FrontEndDev") || adminContext.IsUserInRole("BRARETIA_ContentAdmin") || adminContext.IsUserInRole("BRARETIA_ContentApprover");
            IsUserContentEditor = adminContext.IsUserInRole("BRARETIA_Implementer") || adminContext.IsUserInRole("BRARETIA_FrontEndDev") || adminContext.IsUserInRole("BRARETIA_ContentAdmin") || adminContext.IsUserInRole("BRARETIA_ContentEditor");
            IsUserContentAdmin = adminContext.IsUserInRole("BRARETIA_Implementer") || adminContext.IsUserInRole("BRARETIA_FrontEndDev") || adminContext.IsUserInRole("BRARETIA_ContentAdmin");
            IsUserExperimentEditor = adminContext.IsUserInRole("BRARETIA_Implementer") || adminContext.IsUserInRole("BRARETIA_FrontEndDev") || adminContext.IsUserInRole("BRARETIA_ContentAdmin");
        }

        /// <summary>
        /// The ?? cache stores only non-null results. If no website matches the id, FirstOrDefault
        /// returns null and every later read queries again.
        /// </summary>
        public Website CurrentWebsite => currentWebsite ?? (currentWebsite = UnitOfWork.GetRepository<Website>().GetTableAsNoTracking().Include(o => o.WebsiteLanguages).ThenInclude(o => o.Language).FirstOrDefault(o => o.Id == SiteContext.Current.WebsiteDto.Id));

        public AdminUserProfile CurrentUserProfile { get; }

        public bool IsUserContentApprover { get; }

        public bool IsUserContentEditor { get; }

        public bool IsUserContentAdmin { get; }

        public bool IsUserExperimentEditor { get; }

        public Language CurrentLanguage => currentLanguage ?? (currentLanguage = UnitOfWork.GetRepository<Language>().GetTableAsNoTracking().FirstOrDefault(o => o.Id == SiteContext.Current.LanguageDto.Id));

        /// <summary>
        /// This uses CurrentWebsite, so a website override made before the first read changes which
        /// default is loaded. Once cached, the default language is not cleared by ResetContext or
        /// by any override.
        /// </summary>
        public Language DefaultLanguage => defaultLanguage ?? (defaultLanguage = UnitOfWork.GetTypedRepository<ILanguageRepository>().GetDefault(CurrentWebsite.Id));

        /// <summary>
        /// A nullable field is used so that a cached enum value can be told apart from "not
        /// loaded". The assignment expression caches the site context value and returns it in one
        /// step.
        /// </summary>
        public DeviceType CurrentDeviceType =>
            currentDeviceType.HasValue
                ? currentDeviceType.Value
                : (currentDeviceType = SiteContext.Current.DeviceType).Value;

        public Persona CurrentPersona => currentPersona ?? (currentPersona = UnitOfWork.GetRepository<Persona>().GetTableAsNoTracking().FirstOrDefault(o => o.Id == SiteContext.Current.PersonaDto.Id));

        public ICollection<Persona> CurrentPersonas => currentPersonas ?? (currentPersonas = UnitOfWork.GetRepository<Persona>().GetTable().WhereContains(o => o.Id, SiteContext.Current.PersonaDtos.Select(o => o.Id)).ToList());

        /// <summary>
        /// The ids come from the persona table filtered by the site context ids, not from the DTOs
        /// directly. Ids with no matching persona row are therefore dropped.
        /// </summary>
        public IReadOnlyCollection<Guid> CurrentPersonaIds => currentPersonaIds ?? (currentPersonaIds = UnitOfWork.GetRepository<Persona>().GetTable().WhereContains(o => o.Id, SiteContext.Current.PersonaDtos.Select(o => o.Id)).Select(o => o.Id).ToArray());

        public Persona DefaultPersona => defaultPersona ?? (defaultPersona = UnitOfWork.GetTypedRepository<IPersonaRepository>().GetDefault());

        public DateTimeProvider CurrentDateTimeProvider => currentDateTimeProvider ?? (currentDateTimeProvider = DateTimeProvider.Current);

        public bool ContextIsOverridden { get; private set; }

        /// <summary>
        /// A unit of work is requested from the factory on each read. The lazy getters above call
        /// this only when their field is empty.
        /// </summary>
        protected IUnitOfWork UnitOfWork => unitOfWorkFactory.GetUnitOfWork();

        public void TemporarilyOverrideContext(DateTime dateTime)
        {
            ContextIsOverridden = true;
            currentDateTimeProvider = new MockDateTimeProvider(dateTime);
        }

        public void TemporarilyOverrideContext(Website website)
        {
            ContextIsOverridden = true;
            currentWebsite = website;
        }

        /// <summary>
        /// A null dateTime leaves the current clock as it is, whether that is an earlier mock or
        /// the real provider. The other three values are always replaced.
        /// </summary>
        public void TemporarilyOverrideContext(Language language, Persona persona, DeviceType deviceType, DateTimeOffset? dateTime)
        {
            ContextIsOverridden = true;
            currentLanguage = language;
            currentPersona = persona;
            currentDeviceType = deviceType;
            if (dateTime != null)
            {
                currentDateTimeProvider = new MockDateTimeProvider(dateTime.Value);
            }
        }

        /// <summary>
        /// Only the five overridable fields are cleared. ContextIsOverridden keeps its value, and
        /// the default language, persona set, persona ids and default persona stay cached.
        /// </summary>
        public void ResetContext()
        {
            currentLanguage = null;
            currentPersona = null;
            currentDeviceType = null;
            currentDateTimeProvider = null;
            currentWebsite = null;
        }
    }
}
