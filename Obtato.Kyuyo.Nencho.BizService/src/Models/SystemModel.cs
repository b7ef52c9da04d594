/*
 * Wraps the salary-side service so this program can bring the salary program forward or open one
 * of its views. The WPF main window's cursor is reset to the arrow before each service call. The
 * service is stored as given and not checked.
 */
using System.Windows;
using System.Windows.Input;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// システムの機能にアクセスします。
    /// </summary>
    public class SystemModel
    {
        private IKyuyoService _service;

        /// <summary>
        /// システムモデルを初期化します。
        /// </summary>
        /// <param name="service">給与側のサービス。</param>
        /// <remarks>サービスインスタンスの有効性について、当クラスのインスタンスは関知しません。</remarks>
        public SystemModel(IKyuyoService service)
        {
            _service = service;
        }

        /// <summary>
        /// 給与プログラムの画面をアクティブ化します。
        /// </summary>
        public void ActivateKyuyoMainUnit()
        {
            SetMainWindowMouseCursor(Cursors.Arrow);
            _service.ActivateKyuyoMainUnit();
        }

        /// <summary>
        /// 給与プログラムの画面を開きます。
        /// </summary>
        /// <param name="viewKind">開く画面の種類</param>
        public OpenViewResult OpenSpecificView(KyuyoViewKind viewKind)
        {
            SetMainWindowMouseCursor(Cursors.Arrow);
            // Only the payslip screen activates the salary main unit first and passes true; every
            // other view skips activation and passes false.
            if (viewKind == KyuyoViewKind.給与賞与明細画面)
            {
                _service.ActivateKyuyoMainUnit();
                return _service.OpenSpecificView(viewKind, true);
            }
            return _service.OpenSpecificView(viewKind, false);
        }

        /// <summary>
        /// メインウィンドウのマウスカーソルを指定アイコンに変更する
        /// </summary>
        private void SetMainWindowMouseCursor(Cursor cur)
        {
            // WPF objects may only be touched from the thread that owns them, so this must run on
            // the UI thread.
            Application.Current.MainWindow.Cursor = cur;
        }
    }
}
