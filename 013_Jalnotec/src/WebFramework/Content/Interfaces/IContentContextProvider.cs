/*
 * Exposes the context that content code reads: current website, user profile, language, device
 * type, personas and a date-time provider, with default language and persona and flags for the
 * user's content roles. Three TemporarilyOverrideContext overloads replace parts of it,
 * ContextIsOverridden is a flag, and ResetContext is declared alongside them.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentContextProvider : IDependency
    {
        Website CurrentWebsite { get; }

        AdminUserProfile CurrentUserProfile { get; }

        Language CurrentLanguage { get; }

        Language DefaultLanguage { get; }

        DeviceType CurrentDeviceType { get; }

        Persona CurrentPersona { get; }

        ICollection<Persona> CurrentPersonas { get; }

        IReadOnlyCollection<Guid> CurrentPersonaIds { get; }

        Persona DefaultPersona { get; }

        DateTimeProvider CurrentDateTimeProvider { get; }

        bool ContextIsOverridden { get; }

        bool IsUserContentApprover { get; }

        bool IsUserContentEditor { get; }

        bool IsUserContentAdmin { get; }

        bool IsUserExperimentEditor { get; }

        void TemporarilyOverrideContext(DateTime dateTime);

        void TemporarilyOverrideContext(Website website);

        /// <summary>
        /// dateTimeOffset is nullable, so this overload can be called without giving a time.
        /// </summary>
        void TemporarilyOverrideContext(Language language, Persona persona, DeviceType deviceType, DateTimeOffset? dateTimeOffset);

        void ResetContext();
    }
}
