namespace Obtato.IxroTo
{
    /// <summary>
    /// この PC に導入済みのモジュールの情報です。
    /// </summary>
    public class InstalledModuleInfo
    {
        /// <summary>たばねカテゴリ</summary>
        public string Category { get; set; }

        /// <summary>モジュール ID</summary>
        public long ModuleId { get; set; }

        /// <summary>モジュール名</summary>
        public string Name { get; set; }

        /// <summary>バージョン ("13.0.2" など)</summary>
        public string Version { get; set; }

        /// <summary>導入元 (BizLogic.OnlineUpdate.UpdateSource の値、0 は無効)</summary>
        public int Source { get; set; }
    }
}
