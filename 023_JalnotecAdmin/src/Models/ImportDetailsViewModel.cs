namespace Jalnotec.Admin.Models
{
    using System;

    /// <summary>
    /// An import job's page (Areas/Admin/Views/Import/Details): the job and the entity it imports.
    /// </summary>
    public class ImportDetailsViewModel
    {
        public Guid JobId { get; set; }

        public string PluralizedName { get; set; }

        public string PluralizedLabel { get; set; }
    }
}
