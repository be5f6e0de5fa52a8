/*
 * Looks up a specification by product id, category id and name, converting loosely typed key
 * values before the base lookup.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using Jalnotec.Data.Entities;

    public class SpecificationRepository : Repository<Specification>
    {
        public override Specification GetByNaturalKey(params object[] keyValues)
        {
            // Exactly three values are required. Null ids stay null and the rest are parsed from
            // their string form, so either a Guid or its text works, and unparseable text throws
            // FormatException.
            if (keyValues.Length != 3)
            {
                throw new ArgumentOutOfRangeException("To Get Specification by Natural Key requires Natural Key values of Product Id (or null if Category Specification), Category Id (or null if Product Specification) and Specification Name");
            }

            Guid? productId = keyValues[0] == null ? (Guid?)null : Guid.Parse(keyValues[0].ToString());
            Guid? categoryId = keyValues[1] == null ? (Guid?)null : Guid.Parse(keyValues[1].ToString());
            string name = keyValues[2].ToString();

            return base.GetByNaturalKey(productId, categoryId, name);
        }
    }
}
