namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Core.Plugins.Search.Dtos;

    /// <summary>
    /// A brand or product line facet of a product search, copied from its DTO.
    /// </summary>
    public class FacetModel
    {
        public FacetModel()
        {
        }

        public FacetModel(GenericFacetDto facetDto)
        {
            this.Id = facetDto.Id;
            this.Name = facetDto.Name;
            this.Count = facetDto.Count;
            this.SortOrder = facetDto.SortOrder;
            this.Selected = facetDto.Selected;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public int Count { get; set; }

        public int SortOrder { get; set; }

        public bool Selected { get; set; }
    }
}
