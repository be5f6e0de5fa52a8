#pragma warning disable CS0618 // IDebugModeProvider is obsolete; its callers still take it.
namespace Jalnotec.Core.Providers
{
    using Microsoft.Extensions.Hosting;

    /// <summary>
    /// Debug mode is the host environment's development mode, as the interface's note says.
    /// </summary>
    public class DebugModeProvider : IDebugModeProvider
    {
        private readonly IHostEnvironment hostEnvironment;

        public DebugModeProvider(IHostEnvironment hostEnvironment)
        {
            this.hostEnvironment = hostEnvironment;
        }

        public bool IsDebugEnabled => this.hostEnvironment.IsDevelopment();
    }
}
