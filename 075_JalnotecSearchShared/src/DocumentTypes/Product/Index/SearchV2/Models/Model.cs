/*
 * Base for record-backed models. Its record constructor reads the Id first, before any derived
 * constructor reads its own fields.
 */
using Jalnotec.Search.Shared.Utilities;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models {
    internal abstract class Model {
        public Guid Id { get; }
        private protected Model() { }
        private protected Model(DeduperRecord record) {
            Id = record.GetGuid();
        }
    }
}
