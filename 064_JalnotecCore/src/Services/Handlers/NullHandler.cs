/*
 * Ends a handler chain: returns the result unchanged, reports the largest possible Order and
 * ignores RegisterNext.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Services.Handlers
{
    public sealed class NullHandler<TIn, TOut> : IHandler<TIn, TOut>
    {
        public TOut Execute(IUnitOfWork unitOfWork, TIn parameter, TOut result)
        {
            return result;
        }

        public int Order => int.MaxValue;

        public void RegisterNext(IHandler handler)
        {
            // no-op
        }
    }
}
