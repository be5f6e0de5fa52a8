/*
 * Named message text tagged with a language code; it has no copy constructor.
 */
namespace Jalnotec.Data.Entities.Dtos
{
    public class SiteMessageDto : BaseEntityDto
    {
        public string Name { get; set; }

        public string Message { get; set; }

        public string LanguageCode { get; set; }
    }
}
