/*
 * Carries one product document to the v2 API, with its name, file location, type and language
 * copied field by field from DocumentDto by the second constructor. The parameterless constructor
 * leaves every property at its default.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Catalog.Services.Dtos;

    /// <summary>
    /// One document of a product, copied from its DTO.
    /// </summary>
    public class DocumentModel
    {
        public DocumentModel()
        {
        }

        /// <summary>
        /// A null document throws NullReferenceException on the first assignment; no value is
        /// converted or checked on the way.
        /// </summary>
        public DocumentModel(DocumentDto document)
        {
            this.Id = document.Id;
            this.Name = document.Name;
            this.Description = document.Description;
            this.CreatedOn = document.CreatedOn;
            this.FilePath = document.FilePath;
            this.FileUrl = document.FileUrl;
            this.DocumentType = document.DocumentType;
            this.LanguageId = document.LanguageId;
            this.FileTypeString = document.FileTypeString;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the offset the DTO carried, so the creation time is not shifted to
        /// any zone here.
        /// </summary>
        public DateTimeOffset CreatedOn { get; set; }

        public string FilePath { get; set; }

        public string FileUrl { get; set; }

        public string DocumentType { get; set; }

        /// <summary>
        /// Nullable, so a document that the DTO gives no language keeps a null LanguageId here.
        /// </summary>
        public Guid? LanguageId { get; set; }

        public string FileTypeString { get; set; }
    }
}
