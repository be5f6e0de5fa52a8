/*
 * Holds the field models for a new index in a list created with the object.
 */
using System.Collections.Generic;
using Jalnotec.Search.Shared.Field;

namespace Jalnotec.Search.Shared.Model
{
    public class CreateSearchIndexDescriptor
    {
        public List<FieldModel> FieldModelList { get; } = new List<FieldModel>();
    }
}
