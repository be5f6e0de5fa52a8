/*
 * Declares a get and set pair for the bill-to Customer entity, each driven by its own parameter
 * object.
 */
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Context.Services
{
    public interface IBillToService : IDependency
    {
        Customer GetBillTo(GetBillToParameter parameter);

        void SetBillTo(SetBillToParameter parameter);
    }
}
