namespace Obtato.Kyuyo.Nencho.Dialogs.SeisanDialog.Models
{
    /// <summary>
    /// 精算実行前チェックの結果
    /// </summary>
    public enum SeisanExecutingCheckResults
    {
        /// <summary>
        /// OK
        /// </summary>
        OK = 0,

        /// <summary>
        /// キャンセル
        /// </summary>
        Cancel = 1,

        /// <summary>
        /// 給与ロックが存在する
        /// </summary>
        KyuyoLockExists = 2,

        /// <summary>
        /// 賞与ロックが存在する
        /// </summary>
        ShoyoLockExists = 3,

        /// <summary>
        /// 現金支給日を過ぎている
        /// </summary>
        GenkinPaymentDayPassed = 4,

        /// <summary>
        /// 給与が締められている
        /// </summary>
        KyuyoClosed = 5,

        /// <summary>
        /// 賞与が締められている
        /// </summary>
        ShoyoClosed = 6,

        /// <summary>
        /// 給与が最終回ではない
        /// </summary>
        KyuyoNotLastPay = 7,

        /// <summary>
        /// 賞与が最終回ではない
        /// </summary>
        ShoyoNotLastPay = 8,

        /// <summary>
        /// システム付箋が存在する
        /// </summary>
        SystemFusenExists = 9,

        /// <summary>
        /// 未確定
        /// </summary>
        Unknown = 10,
    }
}
