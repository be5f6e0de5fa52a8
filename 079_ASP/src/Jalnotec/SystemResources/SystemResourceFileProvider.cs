namespace Jalnotec.SystemResources
{
    using Jalnotec.WebFramework.Mvc;

    /// <summary>
    /// The system resources under the contract that ThemeContentProvider and the HTML and URL helpers ask for
    /// (ISystemResourceFileProvider, which no other class implements): the embedded resources' provider, whose members
    /// it names; the dependency registrar registers a class under one interface, so this one stands for it.
    /// </summary>
    public class SystemResourceFileProvider : LegacySystemResourceFileProvider, ISystemResourceFileProvider
    {
    }
}
