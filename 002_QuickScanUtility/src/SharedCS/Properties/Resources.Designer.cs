namespace SharedCS.Properties {
    using System;
    
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SharedCS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap alert {
            get {
                object obj = ResourceManager.GetObject("alert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AddFolderWindowTitle {
            get {
                return ResourceManager.GetString("AddFolderWindowTitle", resourceCulture);
            }
        }
        
        internal static string LocationAlreadyAddedWarningString {
            get {
                return ResourceManager.GetString("LocationAlreadyAddedWarningString", resourceCulture);
            }
        }
        
        internal static string NotFileSystemDirWarningString {
            get {
                return ResourceManager.GetString("NotFileSystemDirWarningString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
