/*
 * Supplies a System.Data DataSet describing the configuration data set's schema.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Plugins.Catalog
{
    public interface IConfigDataSetSchemaProvider : IDependency
    {
        DataSet GetConfigDataSetSchema();
    }
}
