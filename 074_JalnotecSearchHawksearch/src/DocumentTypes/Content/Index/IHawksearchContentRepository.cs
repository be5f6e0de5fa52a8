/*
 * Contract for producing Hawksearch content documents for a given index version Guid.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index
{
    public interface IHawksearchContentRepository : IDependency
    {
        IEnumerable<HawksearchContent> GetHawksearchContents(Guid version);
    }
}
