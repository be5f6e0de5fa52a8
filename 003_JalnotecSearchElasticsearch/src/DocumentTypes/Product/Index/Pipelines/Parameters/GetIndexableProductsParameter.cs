/*
 * Carries the settings for the pipes that load indexable products. These are whether the run is
 * incremental, a SQL timeout that starts at 7200 seconds (two hours), and the build version those
 * pipes check to choose between the SQL path and the Version 2 path. The preparation object is
 * read-only and is set only by the second constructor.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters
{
    public class GetIndexableProductsParameter : PipeParameterBase
    {
        public GetIndexableProductsParameter(bool isIncremental)
        {
            IsIncremental = isIncremental;
            QueryTimeout = (int)TimeSpan.FromHours(2).TotalSeconds;
        }

        public GetIndexableProductsParameter(bool isIncremental, object retrieveIndexableProductsPreparation) : this(isIncremental)
        {
            RetrieveIndexableProductsPreparation = retrieveIndexableProductsPreparation;
        }

        public bool IsIncremental { get; set; }

        public int QueryTimeout { get; set; }

        public BuildVersion BuildVersion { get; set; }

        public object RetrieveIndexableProductsPreparation { get; }
    }
}
