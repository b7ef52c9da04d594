using System;
using System.Windows.Interop;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Def;
using Obtato.IxroTo.Log;
using Obtato.YmActivate.Wizard.Model;
using Obtato.YmUtil;

namespace Obtato.YmActivate.Wizard.Utility
{
    /// <summary>
    /// ライセンス認証 (または解除) の画面を製品から開きます。画面を開いているあいだは、ほかの製品が
    /// 使用を始めないように、共有のミューテックスを持ちます。
    /// </summary>
    public class UIStartupProcess
    {
        /// <summary>認証の画面を開いているあいだ持つミューテックスの名前</summary>
        private const string StandaloneMutexName = "YmActivateStandalone";

        private static readonly Logger logger = new Logger();

        private readonly IntPtr ownerHandle;

        public UIStartupProcess()
            : this(IntPtr.Zero)
        {
        }

        /// <param name="ownerHandle">画面の親にする製品のウィンドウ</param>
        public UIStartupProcess(IntPtr ownerHandle)
        {
            this.ownerHandle = ownerHandle;
        }

        /// <summary>
        /// ほかのプロセスが認証の画面を開いているかどうかを返します。
        /// </summary>
        public bool IsExistStandaloneMutex()
        {
            using (var mutex = new NamedGlobalMutex(StandaloneMutexName))
            {
                if (!mutex.Lock())
                {
                    return true;
                }
                mutex.Unlock();
                return false;
            }
        }

        /// <summary>
        /// 画面を開いて、閉じるまで待ちます。
        /// </summary>
        /// <param name="isError">認証 (または解除) が終わらずに画面が閉じられたとき true</param>
        /// <returns>画面を開けなかったとき false</returns>
        public bool RunByProduct(ActivationMode mode, ProductInfo productInfo, out bool isError)
        {
            isError = true;
            try
            {
                using (var mutex = new NamedGlobalMutex(StandaloneMutexName))
                {
                    if (!mutex.Lock())
                    {
                        logger.Warn(new MaintenanceCode(10075), "ほかのライセンス認証の画面が開いています。");
                        return true;
                    }
                    var window = new ActivationWizardWindow(new ActivationWizardModel(mode, productInfo));
                    new WindowInteropHelper(window).Owner = this.ownerHandle;
                    isError = window.ShowDialog() != true;
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.Error(new MaintenanceCode(10076), "ライセンス認証の画面を開けませんでした。", ex);
                return false;
            }
        }
    }
}
