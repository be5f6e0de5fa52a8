/*
 * Defines the search build version and stopword mode settings; because zero is the default, an
 * unset BuildVersion is the obsolete Version1.
 */
using System;

namespace Jalnotec.Core.SystemSetting.Groups.Search
{
    public enum BuildVersion
    {
        [Obsolete("Search Rebuild Version 1 is being retired and may be removed in a future major release. Refer to https://docs.example/commerce/b2b-commerce/docs/add-a-custom-field-to-a-search-product-document for guidance on migrating extensions to Version 2.")]
        Version1 = 0,
        Version2 = 1,
    }

    public enum StopwordModeType
    {
        Custom = 0,
        Default = 1,
        None = 2,
    }
}
