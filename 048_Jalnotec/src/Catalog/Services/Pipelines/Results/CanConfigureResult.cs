/*
 * Result for the obsolete CanConfigure operation; its flag stays false unless something sets it.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    [Obsolete("Use IProductUtilities.CanConfigure(Product, bool) instead.")]
    public class CanConfigureResult : PipeResultBase
    {
        public bool CanConfigure { get; set; }
    }
}
