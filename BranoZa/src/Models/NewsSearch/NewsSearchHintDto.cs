/*
 * Groups search hints: matching news items, the NewYourSearch and MostSearch string lists, and
 * matching categories.
 */
using System.Collections.Generic;

namespace BranoZa.Models.NewsSearch
{
    public class NewsSearchHintDto
    {
        public List<SearchNewsHintItemDto> SearchNewsItems { get; set; }

        public List<string> NewYourSearch { get; set; }

        public List<string> MostSearch { get; set; }

        public List<SearchNewsHintCatDto> SearchNewsCats { get; set; }
    }
}
