/*
 * Records one named field's old value beside its current value for a comparison.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    public class FieldChangeModel
    {
        public string Name { get; set; }

        public string OldValue { get; set; }

        public string CurrentValue { get; set; }
    }
}
