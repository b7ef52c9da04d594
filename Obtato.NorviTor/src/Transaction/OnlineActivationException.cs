/*
 * Exception carrying what activation and deactivation report to the user: a message, a frame
 * message chosen by mode, a maintenance code, and whether to show a support contact hint.
 */
using System;
using Obtato.IxroTo.Def;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Properties;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// オンラインサーバにおいて何らかの結果があった場合に送出される例外です。
    /// </summary>
    [Serializable]
    public class OnlineActivationException : Exception
    {
        /// <summary>
        /// 指定されたエラーメッセージを使用して、<see cref="OnlineActivationException"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="mode">処理モード</param>
        /// <param name="maintenanceCode">保守コード</param>
        /// <param name="message">例外関連メッセージ</param>
        /// <param name="innerException">例外の原因</param>
        /// <param name="isShowContact">ユーザサポートへの問合せ文言を表示するかどうかの真偽値</param>
        public OnlineActivationException(ActivationMode mode, MaintenanceCode maintenanceCode, string message, Exception innerException, bool isShowContact = false)
            : base(message, innerException)
        {
            // isShowContact defaults to false, so the hint appears only when a thrower passes
            // true.
            this.IsShowContact = isShowContact;

            // Only Activate and Deactivate set FrameMessage, to M106 and M107. Any other mode
            // leaves it null.
            switch (mode)
            {
                case ActivationMode.Activate:
                    this.FrameMessage = Resources.M106;
                    break;

                case ActivationMode.Deactivate:
                    this.FrameMessage = Resources.M107;
                    break;
            }

            this.MaintenanceCode = maintenanceCode;
        }

        /// <summary>
        /// 操作者への通知方法を表すメッセージ文を取得します。
        /// </summary>
        public string FrameMessage { get; private set; }

        /// <summary>
        /// 保守担当者への情報となる保守コードを取得します。
        /// </summary>
        public MaintenanceCode MaintenanceCode { get; private set; }

        /// <summary>
        /// ユーザサポートへの問合せ文言を表示するかどうかの真偽値を取得します。
        /// </summary>
        public bool IsShowContact { get; private set; }
    }
}
