using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Services.Handlers
{
    public interface IHandler : IExtension
    {
        /// <summary>
        /// Handlers are ordered by this value and chained through RegisterNext.
        /// </summary>
        int Order { get; }

        void RegisterNext(IHandler handler);
    }
}
