namespace Jalnotec.Core.Services
{
    /// <summary>
    /// What a handler of a chain hands back; the steps take it from the next handler and cast it
    /// to their own result.
    /// </summary>
    public interface IHandlerResult
    {
    }
}
