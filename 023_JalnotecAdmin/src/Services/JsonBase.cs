namespace Jalnotec.Admin.Services
{
    /// <summary>
    /// Base of the definitions that are kept as JSON (see IEntityDefinitionRepository).
    /// </summary>
    public abstract class JsonBase
    {
    }
}
