/*
 * Fluent guard contract: AssertNotNull returns the contract, so the services' constructor checks
 * chain.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IArgumentContract
    {
        IArgumentContract AssertNotNull<T>(T item, string name) where T : class;
    }
}
