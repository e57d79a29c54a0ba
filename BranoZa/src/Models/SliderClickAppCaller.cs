/*
 * Request carrying an AuthorizeCall, a SliderImageId and an AppDeviceInfoDto.
 */
namespace BranoZa.Models
{
    public class SliderClickAppCaller
    {
        public AuthorizeCall AuthorizeCall { get; set; }
        public int SliderImageId { get; set; }
        public AppDeviceInfoDto AppDeviceInfoDto { get; set; }
    }
}
