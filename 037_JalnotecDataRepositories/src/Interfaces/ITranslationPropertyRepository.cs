/*
 * TranslationProperty repository contract that takes a non-generic IQueryable entity table and a
 * set of property names. It returns a composable IQueryable of TranslationPropertyDto rows.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Dtos;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ITranslationPropertyRepository : IRepository<TranslationProperty>
    {
        IQueryable<TranslationPropertyDto> GetTranslatedProperties(IQueryable entityTable, IEnumerable<string> translatableProperties);
    }
}
