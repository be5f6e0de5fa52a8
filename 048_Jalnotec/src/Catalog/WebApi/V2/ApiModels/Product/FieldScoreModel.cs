/*
 * Copies a field's name and search score into an API model; FieldScoreDetailedModel carries the
 * fuller breakdown.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using Jalnotec.Core.Plugins.Search.Dtos;

    public class FieldScoreModel
    {
        public FieldScoreModel()
        {
        }

        public FieldScoreModel(FieldScoreDto fieldScoreDto)
        {
            this.Name = fieldScoreDto.Name;
            this.Score = fieldScoreDto.Score;
        }

        public string Name { get; set; }

        public float Score { get; set; }
    }
}
