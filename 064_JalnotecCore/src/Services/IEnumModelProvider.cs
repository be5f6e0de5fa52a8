/*
 * Declares enum lookups: a list of EnumModel entries for a type name and a label for one value.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Services
{
    public interface IEnumModelProvider : IDependency
    {
        List<EnumModel> GetListFor(string typeName);

        string GetLabelFor(Type type, object value);
    }
}
