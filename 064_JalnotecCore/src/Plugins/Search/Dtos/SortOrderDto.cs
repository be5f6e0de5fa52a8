/*
 * A sort choice for search: a display label paired with a sort-type code, plus a SearchOnly flag.
 * DefaultSortOptions supplies the standard set of these choices.
 */
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class SortOrderDto
    {
        /// <summary>
        /// Builds a new list of seven entries on each access, so callers can reorder or trim it
        /// freely. None of the defaults sets SearchOnly, so it stays false for all of them.
        /// </summary>
        public static List<SortOrderDto> DefaultSortOptions
        {
            get
            {
                return new List<SortOrderDto>
                {
                    new SortOrderDto
                    {
                        DisplayName = "Best Match",
                        SortType = "1"
                    },
                    new SortOrderDto
                    {
                        DisplayName = "Product: A to Z",
                        SortType = "2"
                    },
                    new SortOrderDto
                    {
                        DisplayName = "Product: Z to A",
                        SortType = "3"
                    },
                    new SortOrderDto
                    {
                        DisplayName = "Price: Low to High",
                        SortType = "4"
                    },
                    new SortOrderDto
                    {
                        DisplayName = "Price: High to Low",
                        SortType = "5"
                    },
                    new SortOrderDto
                    {
                        DisplayName = "Brand: A to Z",
                        SortType = "9"
                    },
                    new SortOrderDto
                    {
                        DisplayName = "Brand: Z to A",
                        SortType = "10"
                    }
                };
            }
        }

        public string DisplayName { get; set; }

        public string SortType { get; set; }

        public bool SearchOnly { get; set; }
    }
}
