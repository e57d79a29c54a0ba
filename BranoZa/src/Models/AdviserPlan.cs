/*
 * Describes an advice plan: title, whole-number price, icon and plan type. Each field carries a
 * Persian label through its DisplayName attribute.
 */
using BranoZa.Library;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class AdviserPlan
    {
        public int Id { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("مبلغ")]
        public int Price { get; set; }
        [DisplayName("آیکون")]
        public string Icon { get; set; }
        [DisplayName("نوع پلن")]
        public AdviserPlanType PlanType { get; set; }
    }
}
