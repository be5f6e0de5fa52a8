/*
 * Reduces a ProductLine entity to its id and a name taken through
 * GetProductDataUtilities.GetTranslation.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Jalnotec.Catalog.Services.V2.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class ProductLineDto
    {
        public ProductLineDto()
        {
        }

        /// <summary>
        /// productLine must be non-null. The parameterless constructor leaves Name null for callers
        /// or serializers that fill properties afterwards.
        /// </summary>
        public ProductLineDto(ProductLine productLine, IEnumerable<TranslationProperty> translationProperties)
        {
            this.Id = productLine.Id;
            this.Name = GetProductDataUtilities.GetTranslation(translationProperties, productLine, o => o.Name);
        }

        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
