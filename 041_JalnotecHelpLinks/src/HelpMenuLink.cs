/*
 * One help link's name and URL, filled from the JSON response.
 */
namespace Jalnotec.HelpLinks
{
    public class HelpMenuLink
    {
        public string Name { get; set; }

        public string Url { get; set; }
    }
}
