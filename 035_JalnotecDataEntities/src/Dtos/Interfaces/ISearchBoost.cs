/*
 * A contract for a search boost entry: the entity type and query it targets, descriptive text,
 * data type, analyzers and query flags.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface ISearchBoost : IEntityDto
    {
        string EntityType { get; set; }

        string Query { get; set; }

        string QueryDisplayName { get; set; }

        string Description { get; set; }

        /// <summary>
        /// Value and DefaultValue are decimals, so boost weights can be fractional.
        /// </summary>
        decimal Value { get; set; }

        decimal DefaultValue { get; set; }

        bool IsQueryingRequired { get; set; }

        bool IsQueryable { get; set; }

        string DataType { get; set; }

        string IndexAnalyzer { get; set; }

        string QueryAnalyzer { get; set; }
    }
}
