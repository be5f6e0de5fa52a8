/*
 * Converts the content of the website with the given id, returning a string.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Services.Converters.ClassicToSpire
{
    public interface IClassicToSpireConverter : IDependency
    {
        string ConvertContent(Guid websiteId);
    }
}
