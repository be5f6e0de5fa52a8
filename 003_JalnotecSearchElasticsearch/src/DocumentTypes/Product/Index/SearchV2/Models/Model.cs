/*
 * Base for the record-backed models: the record constructor reads the Id as the first field, so
 * derived constructors read their own fields after it.
 */
using System;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
    internal abstract class Model
    {
        public Guid Id { get; }

        private protected Model()
        {
        } // for language neutral special id

        private protected Model(DeduperRecord record)
        {
            Id = record.GetGuid();
        }
    }
}
