/*
 * Copies a Document entity's fields into a transfer object and also fills two obsolete properties
 * that mirror newer ones.
 */
using System;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class DocumentDto
    {
        public DocumentDto()
        {
        }

        /// <summary>
        /// FileUrl and FileTypeString get the same values as FilePath and DocumentType, so readers
        /// of either name see matching data when the object is built from an entity.
        /// </summary>
        public DocumentDto(Document document)
        {
            this.Id = document.Id;
            this.Name = document.Name;
            this.Description = document.Description;
            this.CreatedOn = document.CreatedOn;
            this.FilePath = document.FilePath;
            this.DocumentType = document.DocumentType;
            this.LanguageId = document.LanguageId;
            this.FileUrl = document.FilePath;
            this.FileTypeString = document.DocumentType;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DateTimeOffset CreatedOn { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// Kept only as an alias. The parameterless constructor leaves it unset, so code that fills
        /// FilePath by hand must set this too if older readers still use it.
        /// </summary>
        [Obsolete("Use FilePath instead")]
        public string FileUrl { get; set; }

        public string DocumentType { get; set; }

        public Guid? LanguageId { get; set; }

        [Obsolete("Use DocumentType instead")]
        public string FileTypeString { get; set; }
    }
}
