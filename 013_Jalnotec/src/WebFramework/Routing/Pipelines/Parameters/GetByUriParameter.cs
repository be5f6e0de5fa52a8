/*
 * Pipeline input carrying the URI to look up a redirect for.
 */
using System;

using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.WebFramework.Routing.Pipelines.Parameters
{
    public class GetByUriParameter : PipeParameterBase
    {
        public Uri Uri { get; set; }
    }
}
