/*
 * Defines a serializable exception, built from a message only, for a search index not found.
 */
using System;

namespace Jalnotec.Core.Plugins.Search
{
    [Serializable]
    public class SearchIndexNotFoundException : Exception
    {
        public SearchIndexNotFoundException(string message) : base(message)
        {
        }
    }
}
