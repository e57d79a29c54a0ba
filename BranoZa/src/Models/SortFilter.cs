/*
 * Small UI and query shapes: a sort choice with its title, a page reference by type, text and id,
 * a text-value list item, and a search request.
 */
using BranoZa.Library;
using System;

namespace BranoZa.Models
{
    public class SortMode
    {
        public Sort Sort { get; set; }
        public string Title { get; set; }
    }

    public class PageModel
    {
        public PageType Type { get; set; }
        public string Str { get; set; }
        public int Id { get; set; }
    }

    public class ListItem
    {
        public string Text { get; set; }
        public int Value { get; set; }
    }
    public class Search
    {
        public Part Part { get; set; }
        public int? State { get; set; }
        public int? City { get; set; }
        public string Title { get; set; }
        public int? Id { get; set; }
        /// <summary>
        /// Nullable here, unlike in SortMode, so a search can carry no sort at all.
        /// </summary>
        public Sort? Sort { get; set; }
        public int? Page { get; set; }
        public int? Count { get; set; }
    }
}
