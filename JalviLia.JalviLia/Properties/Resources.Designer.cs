namespace JalviLia.JalviLia.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the program's own images and settings. The loading image is a blank
    ///   placeholder (Resources/blank.png) until the real art is added.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("JalviLia.JalviLia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap loading {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("loading")));
            }
        }
        
        /// <summary>
        ///   The update server's folder that Updater downloads updater.exe and the assemblies from.
        /// </summary>
        internal static string UpdateServerAddress {
            get {
                return ResourceManager.GetString("UpdateServerAddress");
            }
        }
        
        /// <summary>
        ///   The login Updater sends to the update server.
        /// </summary>
        internal static string UpdateServerUsername {
            get {
                return ResourceManager.GetString("UpdateServerUsername");
            }
        }
        
        internal static string UpdateServerPassword {
            get {
                return ResourceManager.GetString("UpdateServerPassword");
            }
        }
    }
}
