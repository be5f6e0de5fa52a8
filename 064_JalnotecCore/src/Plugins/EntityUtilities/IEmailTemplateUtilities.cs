/*
 * Declares a get-or-create lookup of an EmailTemplate by name. The website id defaults to null and
 * websiteSpecific defaults to false.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IEmailTemplateUtilities : IDependency
    {
        EmailTemplate GetOrCreateByName(string name, Guid? templateWebsiteId = null, bool websiteSpecific = false);
    }
}
