/*
 * Selectable list item: id, display name and a mutable selection flag.
 */
namespace BranoZa.Models
{
    public class MultiSelectModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsSelected { get; set; }
    }
}
