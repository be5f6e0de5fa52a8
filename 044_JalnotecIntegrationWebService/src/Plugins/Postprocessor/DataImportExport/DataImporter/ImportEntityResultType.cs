/*
 * Outcomes of importing one entity: error, inserted, modified, unassigned or ignored.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter
{
    public enum ImportEntityResultType
    {
        Error,

        Inserted,

        Modified,

        Unassigned,
        Ignored
    }
}
