/*
 * Looks up a Specification by a three-part natural key, converting the product and category values
 * to nullable Guids for the base lookup.
 */
using System;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories
{
    public class SpecificationRepository : Repository<Specification>
    {
        public override Specification GetByNaturalKey(params object[] keyValues)
        {
            if (keyValues.Length != 3)
            {
                throw new ArgumentOutOfRangeException("To Get Specification by Natural Key requires Natural Key values of Product Id (or null if Category Specification), Category Id (or null if Product Specification) and Specification Name");
            }

            // Null stays null for either side; any other value goes through ToString and must
            // parse as a Guid, otherwise Guid.Parse throws.
            Guid? productGuid = keyValues[0] == null ? (Guid?)null : Guid.Parse(keyValues[0].ToString());
            Guid? categoryGuid = keyValues[1] == null ? (Guid?)null : Guid.Parse(keyValues[1].ToString());
            string specName = keyValues[2].ToString();

            return base.GetByNaturalKey(productGuid, categoryGuid, specName);
        }
    }
}
