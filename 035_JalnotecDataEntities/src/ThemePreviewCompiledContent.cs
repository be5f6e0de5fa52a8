/*
 * Stores the compiled output and its map for one front-end resource under a preview id. It is kept
 * apart from the compiled content held on ThemeVersionResource.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("ThemePreviewCompiledContent")]
    public class ThemePreviewCompiledContent : EntityBase
    {
        public Guid PreviewId { get; set; }
        
        public Guid FrontEndResourceId { get; set; }
        
        public FrontEndResource FrontEndResource { get; set; }
        
        public virtual string CompiledContent { get; set; }
        
        public virtual string CompiledContentMap { get; set; }
    }
}
