/*
 * Editor subclass that adds no members of its own and is marked visible to the designer.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    [DesignTimeVisible(true)]
    public class MyEditorBorderless : Editor
    {
        public MyEditorBorderless()
        {
        }
    }
}
