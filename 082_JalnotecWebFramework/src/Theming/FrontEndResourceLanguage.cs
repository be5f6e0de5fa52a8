namespace Jalnotec.WebFramework.Theming
{
    /// <summary>
    /// Languages of front-end resource files, from DotLiquid templates to stylesheets and scripts.
    /// </summary>
    public enum FrontEndResourceLanguage
    {
        DotLiquid,
        SCSS,
        CSS,
        TypeScript,
        JavaScript,
        TypeScriptDefinition,
        Less
    }
}
