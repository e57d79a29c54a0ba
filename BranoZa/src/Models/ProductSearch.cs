/*
 * KeyValue is an id and title pair with an optional category id and an image. SearchInAll groups a
 * title with two such lists.
 */
using System.Collections.Generic;
namespace BranoZa.Models
{
    public class KeyValue
    {
        public int Id { get; set; }
        public string Title { get; set; }

        public int? CatId { get; set; }
        public string Image { get; set; }
    }


    public class SearchInAll
    {
        public string Title { get; set; }
        public List<KeyValue> PartList { get; set; }
        public List<KeyValue> DetailList { get; set; }
    }
}
