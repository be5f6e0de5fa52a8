/*
 * Contract that pairs a document type with the Elasticsearch root mapping built for it.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.Elasticsearch
{
    public interface IElasticsearchMapping : IDependency
    {
        Type MappingType { get; }

        RootObjectMapping GetMapping();
    }
}
