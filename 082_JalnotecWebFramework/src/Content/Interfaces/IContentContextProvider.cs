/*
 * Dependency contract exposing the current content context: website, user profile, language,
 * device type, persona, date-time provider and the user's content roles, along with default
 * language and persona. Callers can replace parts of this context for a while and later return to
 * it through ResetContext.
 */
using System;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentContextProvider : Jalnotec.Core.Interfaces.Dependency.IDependency
    {
        Website CurrentWebsite { get; }

        AdminUserProfile CurrentUserProfile { get; }

        Language CurrentLanguage { get; }

        Language DefaultLanguage { get; }

        DeviceType CurrentDeviceType { get; }

        Persona CurrentPersona { get; }

        Persona DefaultPersona { get; }

        DateTimeProvider CurrentDateTimeProvider { get; }

        bool ContextIsOverridden { get; }

        /// <summary>
        /// Three flags report whether the current user holds the approver, editor or admin content
        /// role.
        /// </summary>
        bool IsUserContentApprover { get; }

        bool IsUserContentEditor { get; }

        bool IsUserContentAdmin { get; }

        void TemporarilyOverrideContext(DateTime dateTime);

        /// <summary>
        /// The date is nullable here, so language, persona and device type can be changed without
        /// also supplying a time.
        /// </summary>
        void TemporarilyOverrideContext(Language language, Persona persona, DeviceType deviceType, DateTimeOffset? dateTimeOffset);

        void ResetContext();
    }
}
