namespace Obtato.YmActivate.NetworkSettingDialog.Model
{
    /// <summary>
    /// 画面のヘルプの開き先です。
    /// </summary>
    public class HelpParameter
    {
        /// <summary>ヘルプファイルのフルパス (なければ null)</summary>
        public string HelpPath { get; set; }

        /// <summary>ヘルプのコンテキスト ID</summary>
        public uint ContextId { get; set; }
    }
}
