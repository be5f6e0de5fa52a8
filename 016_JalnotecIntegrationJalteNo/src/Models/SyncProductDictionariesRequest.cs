/*
 * Request body for syncing product dictionary entries. Each BraretiaProductDictionary describes
 * one field by name: its data type, its control types, and whether it is a specification or an
 * attribute. It also sets the field's minimum and maximum length, its minimum and maximum value,
 * and its maximum number of decimals.
 */
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class SyncProductDictionariesRequest
    {
        public List<BraretiaProductDictionary> BraretiaProductDictionaries { get; set; } = new List<BraretiaProductDictionary>();

        public class BraretiaProductDictionary
        {
            public string FieldName { get; set; }

            public string DataType { get; set; }

            public string ControlTypes { get; set; }

            public bool IsSpecification { get; set; }

            public bool IsAttribute { get; set; }

            public int MinimumLength { get; set; }

            public int MaximumLength { get; set; }

            public decimal MinimumValue { get; set; }

            public decimal MaximumValue { get; set; }

            public int MaximumDecimals { get; set; }
        }
    }
}
