/*
 * Result of the create-search-product pipeline, carrying the built HawksearchProduct in
 * SearchProduct.
 */
using Jalnotec.Core.Plugins.Pipelines;
using System;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Results
{
    public class CreateHawksearchProductResult : PipeResultBase
    {
        public HawksearchProduct SearchProduct { get; set; }
    }
}
