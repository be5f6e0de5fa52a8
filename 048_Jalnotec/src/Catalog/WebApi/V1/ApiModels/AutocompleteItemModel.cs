/*
 * One autocomplete suggestion entry: optional identifier plus image, title, subtitle and link
 * strings, built on the shared base model.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class AutocompleteItemModel : BaseModel
    {
        public Guid? Id { get; set; }
        public string Image { get; set; }
        public string Subtitle { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
    }
}
