/*
 * Adds get-or-create lookups of application messages by name and optional website, with a default
 * value and an optional description.
 */
using System;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IApplicationMessageRepository : IRepository<ApplicationMessage>
    {
        /// <summary>
        /// The description parameter defaults to an empty string when omitted. webSiteId is
        /// nullable.
        /// </summary>
        ApplicationMessage GetOrCreateByName(string name, string defaultValue, Guid? webSiteId, string description = "");

        /// <summary>
        /// A cached variant with the same parameters as GetOrCreateByName.
        /// </summary>
        ApplicationMessage GetOrCreateCachedByName(string name, string defaultValue, Guid? webSiteId, string description = "");
    }
}
