/*
 * Copies a brand DTO's name, URL segment, logo paths and detail page path into an API model
 * derived from BaseModel.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.WebApi;

    public class BrandModel : BaseModel
    {
        /// <summary>
        /// Leaves every property at its default so callers can fill them directly.
        /// </summary>
        public BrandModel()
        {
        }

        /// <summary>
        /// Copies seven properties one to one. A null brandDto throws NullReferenceException.
        /// </summary>
        public BrandModel(BrandDto brandDto)
        {
            this.Id = brandDto.Id;
            this.Name = brandDto.Name;
            this.UrlSegment = brandDto.UrlSegment;
            this.LogoSmallImagePath = brandDto.LogoSmallImagePath;
            this.LogoLargeImagePath = brandDto.LogoLargeImagePath;
            this.LogoImageAltText = brandDto.LogoImageAltText;
            // DetailPagePath is passed through as stored; no URL is built here.
            this.DetailPagePath = brandDto.DetailPagePath;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string UrlSegment { get; set; }

        public string LogoSmallImagePath { get; set; }

        public string LogoLargeImagePath { get; set; }

        public string LogoImageAltText { get; set; }

        public string DetailPagePath { get; set; }
    }
}
