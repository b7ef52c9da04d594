namespace Obtato.Kaikei.eTax.Properties {
    using System;

    /// <summary>
    ///   The messages of the e-Tax form data check (Resources.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Obtato.Kaikei.eTax.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Error text; {0} is the names of the forms that have errors.</summary>
        internal static string eTax帳票データチェック_Error {
            get { return ResourceManager.GetString("eTax帳票データチェック_Error", resourceCulture); }
        }

        /// <summary>Warning and information text; {0} is the names of the forms concerned.</summary>
        internal static string eTax帳票データチェック_Warn_Info {
            get { return ResourceManager.GetString("eTax帳票データチェック_Warn_Info", resourceCulture); }
        }

        /// <summary>Heading of the warning and information box.</summary>
        internal static string eTax帳票データチェック_警告情報 {
            get { return ResourceManager.GetString("eTax帳票データチェック_警告情報", resourceCulture); }
        }

        /// <summary>Note on the blue-return special deduction.</summary>
        internal static string eTax帳票データチェック_青色申告特別控除55 {
            get { return ResourceManager.GetString("eTax帳票データチェック_青色申告特別控除55", resourceCulture); }
        }
    }
}
