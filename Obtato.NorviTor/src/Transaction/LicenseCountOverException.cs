using System;
using Obtato.IxroTo.Def;
using Obtato.IxroTo.Log;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// オンライン認証サーバにおいてライセンス数超過になった場合に送出される例外です。
    /// </summary>
    [Serializable]
    public class LicenseCountOverException : OnlineActivationException
    {
        /// <summary>
        /// 指定されたエラーメッセージを使用して、<see cref="LicenseCountOverException"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="mode">処理モード</param>
        /// <param name="maintenanceCode">保守コード</param>
        /// <param name="message">例外関連メッセージ</param>
        /// <param name="innerException">例外の原因</param>
        public LicenseCountOverException(ActivationMode mode, MaintenanceCode maintenanceCode, string message, Exception innerException) :
            base(mode, maintenanceCode, message, innerException)
        {
        }
    }
}
