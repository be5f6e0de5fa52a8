namespace Jalnotec.Admin.FormBuilder.Layout
{
    /// <summary>
    /// An item of the console's main menu (MainMenu.json beside this file): a link, or a heading over
    /// its submenu items, shown to the roles it names (any, where it names none).
    /// </summary>
    public class MainMenuItem
    {
        public string Text { get; set; }

        public string Href { get; set; }

        public string IconClass { get; set; }

        /// <summary>
        /// Comma-separated role names.
        /// </summary>
        public string AllowedRoles { get; set; }

        public MainMenuItem[] SubmenuItems { get; set; }
    }
}
