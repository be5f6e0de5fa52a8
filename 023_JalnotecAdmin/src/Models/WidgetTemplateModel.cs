namespace Jalnotec.Admin.Models
{
    using System;

    /// <summary>
    /// A widget class's default template in a theme, as the themes controller lists them (written from it).
    /// </summary>
    public class WidgetTemplateModel
    {
        public Guid? Id { get; set; }

        public string ContentItemClass { get; set; }

        public Guid? ContentItemTemplateId { get; set; }

        public bool IsSystemTemplate { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public string Status { get; set; }

        public string TemplateName { get; set; }

        public Guid ThemeId { get; set; }

        public int? VersionNumber { get; set; }
    }
}
