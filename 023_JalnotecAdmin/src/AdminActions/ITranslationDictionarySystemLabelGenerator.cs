/*
 * Produces the default system labels as a sequence of strings, with no input required.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.AdminActions
{
    public interface ITranslationDictionarySystemLabelGenerator : IDependency
    {
        IEnumerable<string> GenerateDefaultSystemLabels();
    }
}
