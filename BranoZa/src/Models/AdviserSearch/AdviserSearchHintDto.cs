/*
 * Groups the search hints shown to the user: matching items, the user's recent searches, popular
 * searches and matching categories.
 */
using System.Collections.Generic;

namespace BranoZa.Models.AdviserSearch
{
    public class AdviserSearchHintDto
    {
        public List<SearchAdviserHintItemDto> SearchAdviserItems { get; set; }

        public List<string> NewYourSearch { get; set; }
        public List<string> MostSearch { get; set; }

        public List<SearchAdviserHintCatDto> SearchAdviserCats { get; set; }
    }
}
