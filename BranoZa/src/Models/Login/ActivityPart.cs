/*
 * Lists login activity platforms; Site is 0 and the default.
 */
namespace BranoZa.Models.Login
{
    public enum ActivityPart
    {
        Site,
        Android,
        Ios
    }
}
