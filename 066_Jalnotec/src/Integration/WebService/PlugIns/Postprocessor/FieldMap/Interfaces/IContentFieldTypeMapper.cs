/*
 * Declares one field-mapping step that receives a unit of work, a source DataRow, the target model
 * object, source and target property names, and a job logger.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces
{
    public interface IContentFieldTypeMapper : IDependency
    {
        void Execute(
            IUnitOfWork unitOfWork,
            DataRow row,
            object modelObject,
            string fromProperty,
            string toProperty,
            IJobLogger jobLogger);
    }
}
