/*
 * Maps the content schema's PageTemporary table, keeping its whole payload in one string Value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("PageTemporary", Schema = "content")]
    public class PageTemporary : EntityBase, IPageModelContainer
    {
        public string Value { get; set; }
    }
}
