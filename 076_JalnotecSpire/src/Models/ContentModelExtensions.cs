/*
 * Let callers pass contexts as a params list to UpdateFrom and BuildFrom. The cast to IEnumerable
 * makes each call bind to the overload that takes a sequence, so the method does not call itself.
 */
using System.Collections.Generic;

namespace Jalnotec.Spire.Models
{
    public static class ContentModelExtensions
    {
        // Helpers for extension methods with param array

        public static void UpdateFrom(this ContentModel self, ContentModel other, params ContentContextModel[] contexts) =>
            self.UpdateFrom(other, (IEnumerable<ContentContextModel>)contexts);

        public static void BuildFrom(this ContentModel self, ContentModel other, params ContentContextModel[] contexts) =>
            self.BuildFrom(other, (IEnumerable<ContentContextModel>)contexts);
    }
}
