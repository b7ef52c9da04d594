/*
 * Base for a dynamically loaded module that lives under a root directory. Subclasses decide which
 * years they accept and what their primary year is. By default the module's directory is the root
 * plus "\Ver" and that year, and the executable path is built from that directory. A help ID can
 * be stored and read back by callers such as dialogs.
 */
namespace Obtato.Kyuyo.Plugin.Loader
{
    /// <summary>
    /// 何らかのダイナミックにロードするモジュールの基底
    /// </summary>
    public abstract class ModuleBase : INenchoModule
    {
        /// <summary>
        /// 指定年がロード可能かどうか
        /// </summary>
        /// <param name="year"></param>
        public abstract bool CanHandle(long year);

        /// <summary>
        /// 主となるターゲットの最大値を返す。
        /// </summary>
        /// <returns></returns>
        public abstract long GetPrimaryTargetYear();


        /// <summary>
        /// ヘルプID
        /// </summary>
        public int HelpId { get; set; }



        public ModuleBase(string moduleRoot)
        {
            this.ModuleRoot = moduleRoot;
        }

        /// <summary>
        /// ヘルプIDを設定
        /// </summary>
        /// <param name="nNenchoHelpId"></param>
        public void SetHelpId(int nNenchoHelpId)
        {
            HelpId = nNenchoHelpId;
        }

        public int GetHelpId()
        {
            return HelpId;
        }

        /// <summary>
        /// モジュールのルートディレクトリ
        /// </summary>
        protected string ModuleRoot
        {
            get;
            set;
        }

        /// <summary>
        /// 対象となる年度が含まれるディレクトリのパスを返す
        /// </summary>
        /// <returns></returns>
        public virtual string GetDirectoryPath()
        {
            // For a root of C:\Mod and a primary year of 2023 this yields C:\Mod\Ver2023;
            // subclasses may override it to drop the year folder.
            return ModuleRoot + @"\Ver" + GetPrimaryTargetYear().ToString();
        }

        public string GetExePath()
        {
            // Goes through the virtual GetDirectoryPath, so a subclass override moves the
            // executable location as well.
            return GetDirectoryPath() + @"\Obtato.Kyuyo.Nencho.exe";
        }
    }
}
