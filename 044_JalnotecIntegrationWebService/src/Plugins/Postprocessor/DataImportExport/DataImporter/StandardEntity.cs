/*
 * Names seven entity types as string constants whose values equal their own identifiers through
 * nameof, so renaming a constant also changes the string it is compared as.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter
{
    /// <summary>
    /// The entity names that the importers treat apart.
    /// </summary>
    public static class StandardEntity
    {
        public const string Category = nameof(Category);

        public const string Customer = nameof(Customer);

        public const string GlobalSynonym = nameof(GlobalSynonym);

        public const string SearchStopword = nameof(SearchStopword);

        public const string SearchSynonym = nameof(SearchSynonym);

        public const string WishList = nameof(WishList);

        public const string WishListCustomer = nameof(WishListCustomer);
    }
}
