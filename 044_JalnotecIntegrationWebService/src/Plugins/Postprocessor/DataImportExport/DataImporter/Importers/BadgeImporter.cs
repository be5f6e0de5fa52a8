/*
 * Imports badges with a special rule for child rows. A Product attached to a badge becomes a
 * BadgeProduct link marked as manually assigned, while any other child object goes to the default
 * importer's handling. An existing link for the same badge and product is reused, so importing the
 * same pair twice leaves a single row from this importer.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.DataImportExport.DataImporter.Importers
{
    [DependencyName("Badge")]
    public class BadgeImporter : DefaultImporter
    {
        public BadgeImporter(
            IUnitOfWorkFactory unitOfWorkFactory,
            IEntityDefinitionHelper entityDefinitionHelper,
            IEntityValidator entityValidator,
            IDataContentHelper dataContentHelper) : base(
            unitOfWorkFactory,
            entityDefinitionHelper,
            entityValidator,
            dataContentHelper)
        {
        }

        protected override void AddChildObject(Type parentType, string propertyName, object destination, object childObject)
        {
            if (childObject is Product product)
            {
                var badge = destination as Badge;

                var badgeProductRepository = UnitOfWork.GetRepository<BadgeProduct>();
                // The lookup on BadgeId and ProductId means a new link is inserted only when none
                // exists for this pair.
                var badgeProduct = badgeProductRepository.GetTable().FirstOrDefault(o => o.BadgeId == badge.Id && o.ProductId == product.Id);
                if (badgeProduct == null)
                {
                    badgeProduct = new BadgeProduct
                    {
                        BadgeId = badge.Id,
                        ProductId = product.Id
                    };
                    badgeProductRepository.Insert(badgeProduct);
                }

                // Set after the lookup so it applies to a link that already existed as well as to
                // a new one. The return that follows keeps the base class from also handling the
                // product.
                badgeProduct.ManuallyAssigned = true;
                return;
            }

            base.AddChildObject(parentType, propertyName, destination, childObject);
        }
    }
}
