namespace Jalnotec.Admin.FormBuilder
{
    using System;

    /// <summary>
    /// An admin form, served as the "Forms" entity set (keyed by Id).
    /// </summary>
    public class Form
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string EntityDefinitionName { get; set; }
    }
}
