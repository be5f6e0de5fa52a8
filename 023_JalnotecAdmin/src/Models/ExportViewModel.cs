namespace Jalnotec.Admin.Models
{
    using System;

    /// <summary>
    /// An entity's export page (Areas/Admin/Views/Export/ExportEntities) and an export job's page (Export/Details,
    /// with the job).
    /// </summary>
    public class ExportViewModel
    {
        public string PluralizedName { get; set; }

        public string PluralizedLabel { get; set; }

        public Guid? JobId { get; set; }
    }
}
