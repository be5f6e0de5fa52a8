/*
 * Guards the add-VMI-location-collection handler chain. When the parameter carries no
 * AddVmiLocationCollection, it ends the chain with an error result built from the
 * no-locations-found message; otherwise it hands the unchanged parameter and result to the next
 * handler.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiLocationCollectionHandler
{
    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<AddVmiLocationCollectionParameter, AddVmiLocationCollectionResult>
    {
        public override int Order => 500;

        public override AddVmiLocationCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiLocationCollectionParameter parameter, AddVmiLocationCollectionResult result)
        {
            // Only null is caught here; an empty collection passes on to later handlers.
            if (parameter.AddVmiLocationCollection == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.VmiNotEnabled, MessageProvider.Current.VmiLocationUpload_NoLocationsFoundToAdd);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
