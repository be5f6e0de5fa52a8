/*
 * At Order 100, appends to the shared field list the FieldModel entries derived from each type in
 * the parameter's FieldTypeList, in list order.
 */
namespace Jalnotec.Search.Shared.Field.Pipelines.Pipes
{
    using System;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.Field.Pipelines.Parameters;
    using Jalnotec.Search.Shared.Field.Pipelines.Results;

    public sealed class GetIndexFields : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
    {
        public int Order
        {
            get { return 100; }
        }

        public ConfigureIndexSettingsResult Execute(IUnitOfWork unitOfWork, ConfigureIndexSettingsParameter parameter, ConfigureIndexSettingsResult result)
        {
            var fields = result.CreateIndexDescriptor.FieldModelList;

            // An empty FieldTypeList adds nothing, and a null one throws when enumerated.
            foreach (Type fieldType in parameter.FieldTypeList)
            {
                fields.AddRange(IndexableFieldHelper.GetFieldListFromModel(fieldType));
            }

            return result;
        }
    }
}
