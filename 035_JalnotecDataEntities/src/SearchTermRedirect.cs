/*
 * Stores a search term that redirects to a URI, optionally scoped to a website, and lets the entry
 * be archived by date. Archive stamps DeactivateOn with the current time and Restore clears it.
 * Archived builds a filter expression, and ApplyArchived uses that expression or its negation to
 * keep either the archived rows or the live rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Table("SearchTermRedirect", Schema = "search")]
    public class SearchTermRedirect : EntityBase, ISearchTermRedirect, IArchivable<SearchTermRedirect>
    {
        #region Columns

        [Required]
        [NaturalKeyField(Order = 0)]
        public string Term { get; set; }

        [Required]
        public string RedirectUri { get; set; } = string.Empty;

        /// <summary>
        /// Term plus this nullable WebsiteId form the ordered natural key, so an entry may carry no
        /// website at all.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public Guid? WebsiteId { get; set; }
        
        public virtual Website Website { get; set; }

        public DateTimeOffset ActivateOn { get; set; } = DateTimeProvider.Current.Now;

        public DateTimeOffset? DeactivateOn { get; set; }

        #endregion

        #region Archive members

        public void Archive()
        {
            DeactivateOn = DateTimeProvider.Current.Now;
        }

        public Expression<Func<SearchTermRedirect, bool>> Archived()
        {
            // The current time is read once, when the expression is built, and the filter compares
            // against that captured instant. A row whose DeactivateOn is null or still in the
            // future counts as not archived.
            DateTimeOffset current = DateTimeProvider.Current.Now;
            return o => o.DeactivateOn != null && current > o.DeactivateOn.Value;
        }

        public void Restore()
        {
            DeactivateOn = null;
        }

        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            return isArchived ? query.Where(Archived()) : query.Where(Archived().Not());
        }

        #endregion
    }
}
