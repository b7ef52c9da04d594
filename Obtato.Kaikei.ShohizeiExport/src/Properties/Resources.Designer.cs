namespace Obtato.Kaikei.ShohizeiExport.Properties
{
    /// <summary>
    /// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// このクラスで使用されているキャッシュされた ResourceManager インスタンス
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.Kaikei.ShohizeiExport.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// リソース検索時に使用するカルチャ
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string LogMsg_CannotReadFile
        {
            get { return ResourceManager.GetString("LogMsg_CannotReadFile", resourceCulture); }
        }

        public static string LogMsg_DeleteOrgData
        {
            get { return ResourceManager.GetString("LogMsg_DeleteOrgData", resourceCulture); }
        }

        public static string LogMsg_EndArgumentParse
        {
            get { return ResourceManager.GetString("LogMsg_EndArgumentParse", resourceCulture); }
        }

        public static string LogMsg_EndProcess
        {
            get { return ResourceManager.GetString("LogMsg_EndProcess", resourceCulture); }
        }

        public static string LogMsg_FileNewCreate
        {
            get { return ResourceManager.GetString("LogMsg_FileNewCreate", resourceCulture); }
        }

        public static string LogMsg_FileNotOpened
        {
            get { return ResourceManager.GetString("LogMsg_FileNotOpened", resourceCulture); }
        }

        public static string LogMsg_FileNotOpenedRetry
        {
            get { return ResourceManager.GetString("LogMsg_FileNotOpenedRetry", resourceCulture); }
        }

        public static string LogMsg_FileUpdate
        {
            get { return ResourceManager.GetString("LogMsg_FileUpdate", resourceCulture); }
        }

        public static string LogMsg_InvalidInputData
        {
            get { return ResourceManager.GetString("LogMsg_InvalidInputData", resourceCulture); }
        }

        public static string LogMsg_MutexReleaseFailed
        {
            get { return ResourceManager.GetString("LogMsg_MutexReleaseFailed", resourceCulture); }
        }

        public static string LogMsg_MutexWaiteOneFailed
        {
            get { return ResourceManager.GetString("LogMsg_MutexWaiteOneFailed", resourceCulture); }
        }

        public static string LogMsg_OutputFolderNotFound
        {
            get { return ResourceManager.GetString("LogMsg_OutputFolderNotFound", resourceCulture); }
        }

        public static string LogMsg_ShohizeiSetteiNotInput
        {
            get { return ResourceManager.GetString("LogMsg_ShohizeiSetteiNotInput", resourceCulture); }
        }

        public static string LogMsg_StartArgumentParse
        {
            get { return ResourceManager.GetString("LogMsg_StartArgumentParse", resourceCulture); }
        }

        public static string LogMsg_StartProcess
        {
            get { return ResourceManager.GetString("LogMsg_StartProcess", resourceCulture); }
        }

        public static string LogMsg_StartSaveShohi
        {
            get { return ResourceManager.GetString("LogMsg_StartSaveShohi", resourceCulture); }
        }

        public static string LogMsg_UnauthorizedAccess
        {
            get { return ResourceManager.GetString("LogMsg_UnauthorizedAccess", resourceCulture); }
        }

        public static string LogMsg_UnexpectedErr
        {
            get { return ResourceManager.GetString("LogMsg_UnexpectedErr", resourceCulture); }
        }

        public static string LogMsg_WaiteRunning
        {
            get { return ResourceManager.GetString("LogMsg_WaiteRunning", resourceCulture); }
        }

        public static string LogMsg_WriteComplete
        {
            get { return ResourceManager.GetString("LogMsg_WriteComplete", resourceCulture); }
        }

        public static string LogMsg_WriteFailed
        {
            get { return ResourceManager.GetString("LogMsg_WriteFailed", resourceCulture); }
        }

        public static string Msg_InvalidInputData
        {
            get { return ResourceManager.GetString("Msg_InvalidInputData", resourceCulture); }
        }

        public static string Msg_ReadWriteErr
        {
            get { return ResourceManager.GetString("Msg_ReadWriteErr", resourceCulture); }
        }

        public static string Msg_Title
        {
            get { return ResourceManager.GetString("Msg_Title", resourceCulture); }
        }

        public static string Msg_UnauthorizedAccess
        {
            get { return ResourceManager.GetString("Msg_UnauthorizedAccess", resourceCulture); }
        }

        public static global::System.Drawing.Icon ShohizeiExportExe
        {
            get
            {
                object obj = ResourceManager.GetObject("ShohizeiExportExe", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
}
