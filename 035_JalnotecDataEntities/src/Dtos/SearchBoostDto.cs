/*
 * A search boost DTO that implements ISearchBoost and is built empty or copied from a SearchBoost
 * entity; it mirrors each interface member and adds nothing.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class SearchBoostDto : BaseEntityDto, ISearchBoost
    {
        public SearchBoostDto()
        {
        }

        /// <summary>
        /// Copies Id and all eleven interface values straight across; a null searchBoost throws on
        /// the first read.
        /// </summary>
        public SearchBoostDto(SearchBoost searchBoost)
        {
            Id = searchBoost.Id;
            EntityType = searchBoost.EntityType;
            Query = searchBoost.Query;
            QueryDisplayName = searchBoost.QueryDisplayName;
            Description = searchBoost.Description;
            Value = searchBoost.Value;
            DefaultValue = searchBoost.DefaultValue;
            IsQueryingRequired = searchBoost.IsQueryingRequired;
            IsQueryable = searchBoost.IsQueryable;
            DataType = searchBoost.DataType;
            IndexAnalyzer = searchBoost.IndexAnalyzer;
            QueryAnalyzer = searchBoost.QueryAnalyzer;
        }

        public string EntityType { get; set; }

        public string Query { get; set; }

        public string QueryDisplayName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Value and DefaultValue are copied independently, so the DTO keeps both numbers even when
        /// they differ.
        /// </summary>
        public decimal Value { get; set; }

        public decimal DefaultValue { get; set; }

        public bool IsQueryingRequired { get; set; }

        public bool IsQueryable { get; set; }

        public string DataType { get; set; }

        public string IndexAnalyzer { get; set; }

        public string QueryAnalyzer { get; set; }
    }
}
