/*
 * Contract, marked with IDependency, for a service that processes one DataSet in a single call.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.JalteNo.Interfaces
{
    public interface IJalteNoRefreshService : IDependency
    {
        void ProcessJalteNoDataSet(DataSet dataSet);
    }
}
