/*
 * Turns a configured cart line's chosen kit options into SectionOptionDto entries, using the
 * SectionOption table that GetInventory stores in ConfigDataSet. Rows are picked by the same rule
 * GetInventory uses and sorted by SortOrder. TranslateProductKitSectionOptions then loads the
 * matching ProductKitSectionOption entities in one query and replaces the section and option names
 * with translated text where it isn't blank.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateGetCartLineResult
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Domain;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    /// <summary>
    /// Maps the configuration to section options - Used when getting the cart.
    /// </summary>
    public sealed class MapConfigurationToSectionOptions : IPipe<CreateGetCartLineResultParameter, CreateGetCartLineResultResult>
    {
        private readonly IEntityTranslationService entityTranslationService;
        public MapConfigurationToSectionOptions(IEntityTranslationService entityTranslationService)
        {
            this.entityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// Gets the order in which this pipe will be executed - This number determines if the pipe gets executed before or after other pipes.
        /// </summary>
        public int Order => 300;

        /// <summary>
        /// Executes <see cref="IPipe{CreateGetCartLineResultParameter, CreateGetCartLineResultResult}" />.
        /// </summary>
        /// <param name="unitOfWork">The <see cref="IUnitOfWork" />.</param>
        /// <param name="parameter">The <see cref="CreateGetCartLineResultParameter" />.</param>
        /// <param name="result">The <see cref="CreateGetCartLineResultResult" />.</param>
        /// <returns>The <see cref="CreateGetCartLineResultResult" />.</returns>
        public CreateGetCartLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetCartLineResultParameter parameter, CreateGetCartLineResultResult result)
        {
            if (parameter.CartLine.Product.IsConfigured is false)
            {
                return result;
            }

            // Without the data set or its SectionOption table, SectionOptions is left as it was.
            if (result.ConfigDataSet != null && result.ConfigDataSet.Tables.Contains("SectionOption"))
            {
                // DBNull SortOrder counts as 0, and because OrderBy is stable, rows with equal
                // sort orders keep their table order.
                result.GetCartLineResult.SectionOptions = result.ConfigDataSet.Tables["SectionOption"].Rows
                    .Cast<DataRow>()
                    .Where(row => parameter.CartLine.Product.IsFixedConfiguration || Convert.ToBoolean(row["Selected"] == DBNull.Value ? false : row["Selected"]))
                    .OrderBy(row => Convert.ToInt32(row["SortOrder"] == DBNull.Value ? 0 : row["SortOrder"]))
                    .Select(row => new SectionOptionDto(new Guid(row["SectionOptionId"].ToString()), row["SectionName"].ToString(), row["Description"].ToString(), null))
                    .ToList();

                this.TranslateProductKitSectionOptions(unitOfWork, result.GetCartLineResult.SectionOptions);
            }

            return result;
        }

        /// <summary>
        /// Overwrites names and ProductId on the given DTOs in place.
        /// </summary>
        internal void TranslateProductKitSectionOptions(IUnitOfWork unitOfWork, ICollection<SectionOptionDto> sectionOptions)
        {
            var sectionOptionIds = sectionOptions.Select(o => o.SectionOptionId).ToList();
            // Loads every matching option in one query, with its section and product included so
            // the translations below need no extra loads.
            var productKitSectionOptions = unitOfWork.GetRepository<ProductKitSectionOption>()
                .GetTable()
                .Include(o => o.ProductKitSection)
                .Include(o => o.Product)
                .WhereContains(o => o.Id, sectionOptionIds)
                .ToList();

            if (productKitSectionOptions.Any() is false)
            {
                return;
            }

            foreach (var sectionOption in sectionOptions)
            {
                // Options with no matching entity keep the values taken from the data set.
                var productKitSectionOption = productKitSectionOptions.FirstOrDefault(o => o.Id == sectionOption.SectionOptionId);
                if (productKitSectionOption is null)
                {
                    continue;
                }

                // The section label replaces SectionName only when its translation isn't blank.
                var translatedSectionLabel = this.entityTranslationService.TranslateProperty(productKitSectionOption.ProductKitSection, o => o.Label);
                if (translatedSectionLabel.IsNotBlank())
                {
                    sectionOption.SectionName = translatedSectionLabel;
                }

                // Set from the entity whenever a match exists, and null when the option has no
                // product.
                sectionOption.ProductId = productKitSectionOption.Product is null ? null : productKitSectionOption.ProductId;

                // OptionName prefers the translated product short description, then the option's
                // own translated description. If both are blank, the value from the data set
                // stays.
                var translatedProductShortDescription = productKitSectionOption.Product is null ? null : this.entityTranslationService.TranslateProperty(productKitSectionOption.Product, o => o.ShortDescription);
                if (translatedProductShortDescription.IsNotBlank())
                {
                    sectionOption.OptionName = translatedProductShortDescription;
                }
                else
                {
                    var translatedSectionDescription = this.entityTranslationService.TranslateProperty(productKitSectionOption, o => o.Description);
                    if (translatedSectionDescription.IsNotBlank())
                    {
                        sectionOption.OptionName = translatedSectionDescription;
                    }
                }
            }
        }
    }
}
