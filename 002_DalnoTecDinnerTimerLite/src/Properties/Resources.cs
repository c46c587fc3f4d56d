/*
 * Gives strongly typed access to two bitmaps kept in the assembly's embedded resources, through
 * one ResourceManager shared by all lookups.
 */
namespace DalnoTec.DinnerTimerLite.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first use and reused after that; the name must match the embedded
                // resources' base name, or lookups throw MissingManifestResourceException.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DalnoTec.DinnerTimerLite.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_down_blue1 {
            get {
                // Each call asks the manager again; a missing name gives null, which the cast
                // passes through.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_down_blue1")));
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_up_blue1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_up_blue1")));
            }
        }
    }
}
