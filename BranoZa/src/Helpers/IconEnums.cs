// Glyph-name enums of the icon fonts that StringHelpers.IconExistence looks names up in. No page
// names a glyph of them, so they hold none.
namespace BranoZa.cheetahicons
{
    public enum CheetahIcons
    {
    }
}

namespace Unicons
{
    public enum UniconsSolidEnum
    {
    }

    public enum UniconsLineEnum
    {
    }
}
