namespace Obtato.Kaikei.Guide.Properties {
    using System;

    /// <summary>
    ///   Strongly typed access to the guide windows' help-page addresses in Resources.resx.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Obtato.Kaikei.Guide.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string InvoiceDescriptionURL {
            get { return ResourceManager.GetString("InvoiceDescriptionURL", resourceCulture); }
        }

        internal static string SmartShohyoKanriDescriptionURL {
            get { return ResourceManager.GetString("SmartShohyoKanriDescriptionURL", resourceCulture); }
        }

        internal static string KazeiDescriptionURL {
            get { return ResourceManager.GetString("KazeiDescriptionURL", resourceCulture); }
        }

        internal static string ShogakuTokureiDescriptionURL {
            get { return ResourceManager.GetString("ShogakuTokureiDescriptionURL", resourceCulture); }
        }

        internal static string MyNumberDescriptionURL {
            get { return ResourceManager.GetString("MyNumberDescriptionURL", resourceCulture); }
        }

        internal static string MyNumberFAQURL {
            get { return ResourceManager.GetString("MyNumberFAQURL", resourceCulture); }
        }
    }
}
