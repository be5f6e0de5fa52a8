/*
 * Declares a get-or-create lookup of an EmailTemplate by name, with an optional website id and a
 * websiteSpecific flag that defaults to false.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IEmailTemplateUtilities : IDependency
    {
        EmailTemplate GetOrCreateByName(string name, Guid? templateWebsiteId = null, bool websiteSpecific = false);
    }
}
