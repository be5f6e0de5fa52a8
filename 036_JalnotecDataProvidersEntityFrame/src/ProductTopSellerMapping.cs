/*
 * Maps ProductTopSeller through the inherited base configuration alone, adding no settings.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Microsoft.EntityFrameworkCore;

    public class ProductTopSellerMapping : EntityBaseTypeConfiguration<ProductTopSeller>
    {
    }
}
