/*
 * Declares how the next customer number is produced, with an optional prefix and format, and how
 * the next sequence for an existing customer number is produced.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Customer
{
    public interface ICustomerNumberProvider : IDependency
    {
        string GetNextCustomerNumber(string prefix = "", string format = "");

        string GetNextCustomerSequence(string customerNumber);
    }
}
