/*
 * Named group, derived from BaseTables, that SliderImage refers to through SliderGroupId.
 */
namespace BranoZa.Models
{
    public class SliderGroup : BaseTables
    {
        public string Title { get; set; }
    }
}
