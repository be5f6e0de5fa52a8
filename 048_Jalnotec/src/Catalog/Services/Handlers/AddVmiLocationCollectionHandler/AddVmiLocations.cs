/*
 * Adds each location in the request through the VMI location service inside the unit of work's
 * SaveWithoutChangeTracking. Every AddVmiLocationResult is appended to the result in input order.
 * In validation-only mode it adds nothing and simply passes the request on.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiLocationCollectionHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("AddVmiLocations")]
  public sealed class AddVmiLocations : HandlerBase<AddVmiLocationCollectionParameter, AddVmiLocationCollectionResult>
  {
    private IVmiLocationService vmiLocationService;

    public AddVmiLocations(IVmiLocationService vmiLocationService)
    {
      this.vmiLocationService = vmiLocationService;
    }

    public override int Order
    {
      get
      {
        return 700;
      }
    }

    public override AddVmiLocationCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiLocationCollectionParameter parameter, AddVmiLocationCollectionResult result)
    {
      // ValidateLocations acts only when ValidationOnly is set and passes through otherwise, so
      // exactly one of the two does work for a given request.
      if (parameter.ValidationOnly)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      unitOfWork.SaveWithoutChangeTracking(() =>
      {
        foreach (var addVmiLocationParameter in parameter.AddVmiLocationCollection)
        {
          // Each result is appended whatever its result code, and the loop does not stop when an
          // add fails.
          AddVmiLocationResult addVmiLocationResult = this.vmiLocationService.AddVmiLocation(addVmiLocationParameter);
          result.AddVmiLocationResultCollection.Add(addVmiLocationResult);
        }
      });

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
