/*
 * Declares one method that exposes contents as string-keyed object pairs.
 */
using System.Collections.Generic;

namespace Jalnotec.Core
{
    public interface IUnsafeEnumerator
    {
        IEnumerable<KeyValuePair<string, object>> AsEnumerable();
    }
}
