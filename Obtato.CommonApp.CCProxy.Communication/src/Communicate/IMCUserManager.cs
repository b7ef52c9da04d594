using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// マイコレ会員情報入出力インターフェースクラス
    /// </summary>
    public interface IMCUserManager
    {
        /// <summary>
        /// Obtato ID
        /// </summary>
        string ObtatoID { get; set; }
        
        /// <summary>
        /// パスワード保存フラグ
        /// </summary>
        bool SavePassword { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        string Password { get; set; }

        #region [入力]
        
        /// <summary>
        /// データ読込
        /// </summary>
        void Load();

        #endregion

        #region [出力]

        /// <summary>
        /// データ保存
        /// </summary>
        void Save();

        #endregion
    }
}
