namespace Jalnotec.Admin.Models
{
    using System;

    /// <summary>
    /// One resource of a theme version as the theme editor saves it: a front-end resource, or a
    /// file named by its link when FrontEndResourceId is empty.
    /// </summary>
    public class ThemeVersionResourceViewModel
    {
        public Guid? Id { get; set; }

        public Guid? FrontEndResourceId { get; set; }

        public string File { get; set; }

        public string DocumentPlacement { get; set; }

        public int SortOrder { get; set; }
    }
}
