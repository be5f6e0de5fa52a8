/*
 * Carries the key, variant flag and names of a page being copied.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    public class CopyPageViewModel
    {
        public int ContentKey { get; set; }

        public bool IsVariant { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }
    }
}
