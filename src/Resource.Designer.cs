namespace CallaTia {
    
    
    /// <summary>
    ///  Class containing compiled non-resource values
    /// </summary>
    public partial class Resource {
        public partial class Style {
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
