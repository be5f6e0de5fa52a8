/*
 * Holds a single name and value pair as two settable strings.
 */
namespace Jalnotec.Admin.Models
{
    public class AdminUserProfilePreferenceViewModel
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
