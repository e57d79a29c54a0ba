// Stand-in for FFImageLoading's transformations (FFImageLoading.Transformations): they hold the
// settings the pages give; the platform image loader that would apply them is not rebuilt.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class RoundedTransformation : ITransformation
    {
        public double Radius { get; set; }
        public double CropWidthRatio { get; set; } = 1;
        public double CropHeightRatio { get; set; } = 1;
        public double BorderSize { get; set; }
        public string BorderHexColor { get; set; }
    }

    public enum CornerTransformType { AllRounded }

    public class CornersTransformation : ITransformation
    {
        public CornerTransformType CornersTransformType { get; set; }
        public double CropWidthRatio { get; set; } = 1;
        public double CropHeightRatio { get; set; } = 1;
    }
}
