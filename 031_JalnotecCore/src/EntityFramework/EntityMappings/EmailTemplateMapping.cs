/*
 * Maps EmailTemplate. An email list may have no template, and deleting a template also deletes the
 * lists that reference it.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class EmailTemplateMapping : EntityBaseTypeConfiguration<EmailTemplate>
    {
        public EmailTemplateMapping()
        {
            HasMany(e => e.EmailLists).WithOptional(e => e.EmailTemplate).WillCascadeOnDelete();
        }
    }
}
