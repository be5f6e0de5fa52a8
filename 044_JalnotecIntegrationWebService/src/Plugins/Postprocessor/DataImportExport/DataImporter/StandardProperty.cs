namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter
{
    /// <summary>
    /// The property names that every entity has.
    /// </summary>
    public static class StandardProperty
    {
        public const string Id = nameof(Id);
    }
}
