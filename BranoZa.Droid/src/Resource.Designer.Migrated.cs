/*
 * Holds Android style resource IDs, refreshing their values once, before first use, through
 * ResourceIdManager; missing-documentation warnings are suppressed.
 */
#pragma warning disable 1591

namespace BranoZa.Droid {
    public partial class Resource {

        public partial class Style {
            
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            /// <summary>
            /// The private constructor stops instances from being created.
            /// </summary>
            private Style() {
            }
        }
    }
}
#pragma warning restore 1591
