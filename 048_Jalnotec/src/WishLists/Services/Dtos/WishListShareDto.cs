/*
 * Holds a wish list share's id, display name and creation time.
 */
using System;

namespace Jalnotec.WishLists.Services.Dtos
{
	public class WishListShareDto
    {
        public Guid Id { get; set; }

        public string DisplayName { get; set; }

        public DateTimeOffset CreatedOn { get; set; }
    }
}
