/*
 * In validation-only mode, looks up existing VMI locations by the requested names and marks each
 * requested location that clashes with one of them. Collisions gets one entry per requested
 * location, in input order. Each entry is either the location itself or an empty
 * AddVmiLocationParameter, and CollisionsDetected turns true on any clash. Outside validation-only
 * mode the handler only passes the request on.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiLocationCollectionHandler
{
  using System.Collections.Generic;
  using System.Linq;
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("ValidateLocations")]
  public sealed class ValidateLocations : HandlerBase<AddVmiLocationCollectionParameter, AddVmiLocationCollectionResult>
  {
    private IVmiLocationService vmiLocationService;

    public ValidateLocations(IVmiLocationService vmiLocationService)
    {
      this.vmiLocationService = vmiLocationService;
    }

    public override int Order
    {
      get
      {
        // Returns 600, below AddVmiLocations' 700.
        return 600;
      }
    }

    public override AddVmiLocationCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiLocationCollectionParameter parameter, AddVmiLocationCollectionResult result)
    {
      if (!parameter.ValidationOnly)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      List<string> locationNames = new List<string>();
      // Names are collected exactly as given, so duplicates and null names are kept.
      parameter.AddVmiLocationCollection.ToList().ForEach(location => locationNames.Add(location.Name));
      GetVmiLocationCollectionParameter getVmiLocationCollectionParameter = new GetVmiLocationCollectionParameter()
      {
        LocationNames = locationNames
      };
      GetVmiLocationCollectionResult getVmiLocationCollectionResult = this.vmiLocationService.GetVmiLocationCollection(getVmiLocationCollectionParameter);

      // When the lookup finds no locations, Collisions stays empty instead of being filled with
      // placeholders.
      if (getVmiLocationCollectionResult != null && getVmiLocationCollectionResult.VmiLocations.Any())
      {
        foreach (var location in parameter.AddVmiLocationCollection)
        {
          // A clash needs a case-insensitive name match and a ShipToId equal to the existing
          // location's CustomerId, so a request without ShipToId never collides. For example, an
          // existing "Dock A" for customer 7 clashes with "dock a" and ShipToId 7 but not with
          // ShipToId 8.
          if (getVmiLocationCollectionResult.VmiLocations.Any(x => x.Name.ToLower() == location.Name?.ToLower() && (location.ShipToId.HasValue && x.CustomerId == location.ShipToId)))
          {
            result.CollisionsDetected = true;
            result.Collisions.Add(location);
          }
          else
          {
            // The empty placeholder keeps Collisions aligned by position with
            // AddVmiLocationCollection.
            result.Collisions.Add(new AddVmiLocationParameter());
          }
        }
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
