/*
 * Holds the dependents screen and the declaration screen used for the insurance premium deduction
 * declaration, on top of the shared 申告書 base.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.BizService
{
    /// <summary>
    /// 保険料控除申告書管理クラス
    /// </summary>
    public class 保険料控除申告書 : Obtato.Kyuyo.Nencho.BizService.Models.申告書
    {
        /// <summary>
        /// 扶養親族画面
        /// </summary>
        public 扶養親族画面 扶養親族画面 { get; set; }

        /// <summary>
        /// 保険料控除申告書画面
        /// </summary>
        public 保険料控除申告書画面 保険料控除申告書画面 { get; set; }

        /// <summary>
        /// クラス初期化を行う
        /// </summary>
        public 保険料控除申告書()
        {
            // Both screens are created here, so each property starts non-null until a caller
            // assigns another value.
            this.扶養親族画面 = new 扶養親族画面();
            this.保険料控除申告書画面 = new 保険料控除申告書画面();
        }
    }
}
