/*
 * Input to the index-settings pipeline: whether a new index is to be created, and the model types
 * whose attributed properties GetIndexFields turns into fields.
 */
namespace Jalnotec.Search.Shared.Field.Pipelines.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.Pipelines;

    public class ConfigureIndexSettingsParameter : PipeParameterBase
    {
        public ConfigureIndexSettingsParameter(bool createNewIndex, IEnumerable<Type> fieldTypeList)
        {
            this.CreateNewIndex = createNewIndex;
            this.FieldTypeList = fieldTypeList;
        }

        public bool CreateNewIndex { get; set; }

        public IEnumerable<Type> FieldTypeList { get; set; }
    }
}
