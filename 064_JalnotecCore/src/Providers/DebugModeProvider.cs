namespace Jalnotec.Core.Providers
{
    using Microsoft.Extensions.Hosting;

#pragma warning disable CS0618 // the obsolete interface that its callers still ask for
    /// <summary>
    /// Debug mode is the development host, as the interface's replacement, IHostEnvironment.IsDevelopment(), says.
    /// </summary>
    public class DebugModeProvider : IDebugModeProvider
#pragma warning restore CS0618
    {
        private readonly IHostEnvironment hostEnvironment;

        public DebugModeProvider(IHostEnvironment hostEnvironment)
        {
            this.hostEnvironment = hostEnvironment;
        }

        public bool IsDebugEnabled => this.hostEnvironment.IsDevelopment();
    }
}
