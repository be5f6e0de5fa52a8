/*
 * Declares a lookup that maps a website id to its home node id.
 */
using System;

using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories
{
    public interface IPageRepository
    {
        Guid GetHomeNodeId(Guid websiteId);
    }
}
