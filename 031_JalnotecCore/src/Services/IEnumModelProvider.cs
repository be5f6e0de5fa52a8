/*
 * Lists enum models for a type name and gives the label for one value of a type.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Services
{
    public interface IEnumModelProvider : IDependency
    {
        List<EnumModel> GetListFor(string typeName);

        string GetLabelFor(System.Type type, object value);
    }
}
