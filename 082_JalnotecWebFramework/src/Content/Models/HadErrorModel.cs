/*
 * Pairs an item with the exception raised while handling it; both are fixed at construction, and
 * ToString reports them together.
 */
using System;

namespace Jalnotec.WebFramework.Content.Models
{
    public class HadErrorModel<T>
    {
        public HadErrorModel(T item, Exception exception)
        {
            Item = item;
            Exception = exception;
        }

        public T Item { get; }

        public Exception Exception { get; }

        public override string ToString()
        {
            return $"Object {Item} had exception {Exception}";
        }
    }
}
