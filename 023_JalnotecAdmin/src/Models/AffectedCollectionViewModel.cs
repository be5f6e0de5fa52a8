/*
 * Extends the entities view model with three strings that name a parent entity and a collection.
 */
namespace Jalnotec.Admin.Models
{
    public class AffectedCollectionViewModel : EntitiesViewModel
    {
        public string PluralizedParentEntityName { get; set; }

        public string ParentEntityLabel { get; set; }

        public string CollectionName { get; set; }
    }
}
