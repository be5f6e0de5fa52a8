/*
 * Extends the TranslationProperty repository contract with one query. It takes an untyped entity
 * IQueryable and a set of property names, and returns an IQueryable of TranslationPropertyDto that
 * callers can compose further.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Dtos;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ITranslationPropertyRepository : IRepository<TranslationProperty>
    {
        IQueryable<TranslationPropertyDto> GetTranslatedProperties(IQueryable entityTable, IEnumerable<string> translatableProperties);
    }
}
