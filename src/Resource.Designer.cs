namespace CallaTia {
    
    
    /// <summary>
    ///  Class containing compiled non-resource values
    /// </summary>
    public partial class Resource {
        public partial class Layout {
            // aapt's id for the app's one layout
            public const int activity_main = 0x7f020000;
            
            static Layout() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public partial class Style {
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
