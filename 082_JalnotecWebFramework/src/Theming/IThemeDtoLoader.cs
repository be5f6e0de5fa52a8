namespace Jalnotec.WebFramework.Theming
{
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Declares a source that yields one ThemeDto and extends IMultiInstanceDependency.
    /// </summary>
    public interface IThemeDtoLoader : IMultiInstanceDependency, IDependency
    {
        ThemeDto GetTheme();
    }
}
