using Microsoft.Extensions.Hosting;

namespace Jalnotec.Core.Providers
{
    /// <summary>
    /// Debug mode is the host environment's development mode, which the interface names as its
    /// replacement.
    /// </summary>
#pragma warning disable 618
    public class DebugModeProvider : IDebugModeProvider
#pragma warning restore 618
    {
        private readonly IHostEnvironment hostEnvironment;

        public DebugModeProvider(IHostEnvironment hostEnvironment)
        {
            this.hostEnvironment = hostEnvironment;
        }

        public bool IsDebugEnabled => this.hostEnvironment.IsDevelopment();
    }
}
