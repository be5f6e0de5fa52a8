namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter
{
    /// <summary>
    /// The spreadsheet's column names of collections: "Unassign" (a row that takes a child from its
    /// parent) and the prefix of a collection's entries ("Collection.CategoryId.0").
    /// </summary>
    public static class StandardEntityCollection
    {
        public const string Unassign = nameof(Unassign);

        public const string PropertyNameCollection = "Collection";
    }
}
