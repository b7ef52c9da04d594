/*
 * Writes each printed page to its own temporary enhanced metafile instead of sending it to a
 * printer, and collects the file paths in MetaFileNames. BeginDocument opens a dummy execution DC
 * and a reference DC from the selected printer, then caches that printer's physical size and
 * resolution. BeginPage replaces the execution DC with a new metafile DC that is sized and scaled
 * from those cached values. FinishPage disposes that DC, and EndDocument releases the reference
 * DC. BeginDocument must therefore run before any page is begun.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using Obtato.CommonApp.Print.canceldlg;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print;

namespace Obtato.CommonApp.Print.Device
{
    /// <summary>
    /// EMFファイルに印刷する場合用のデバイスクラスです。
    /// </summary>
    public class EmfDevice : PrintDevice
    {
        #region 基本コンストラクタ
        /// <summary>
        /// EMFへの印刷出力用のデバイスを生成し、初期化します。
        /// </summary>
        /// <param name="hWnd">親Window</param>
        /// <param name="dlg">中断ダイアログのマネージャー クラス</param>
        public EmfDevice(IntPtr hWnd, PrintCancelDialogManager dlg)
            : base(hWnd, dlg)
        {
            outputMetafile = true;
            // The list starts empty and gains one temporary file path each time a page is actually
            // started.
            MetaFileNames = new List<string>();
        }
        #endregion

        /// <summary>
        /// 出力先ファイルパスのStringの配列
        /// </summary>
        protected List<string> MetaFileNames
        {
            get;
            set;
        }

        #region 基本メソッド

        /// <summary>
        /// ドキュメントの開始
        /// </summary>
        /// <param name="str">印刷のタイトル(ドキュメント名)</param>
        /// <param name="num">ドキュメントの印刷先の出力先のID?</param>
        public override void BeginDocument(string str, int num)
        {
            //印刷タイトルを保存しておく
            setTitle(str);

            //印刷用DCを作る
            this.hdcExec = HDC.CreateDummyHDC();

            //仮想DCを作る
            hdcHypo = this.getPrinterDC();

            // This stops the document before any page is created. Otherwise later metafile DCs
            // would be built against an invalid reference DC.
            if (hdcHypo.IsInvalid)
            {
                dispErrorMessage(PD_NOTFOUND_DRIVER);
                throw new SystemException("指定したプリンターのドライバーが見つかりませんでした。");
            }

            //仮想DCのマップモードを、任意のサイズでスケーリングできるモードにする
            GDIWrapper.SetMapMode(this.hdcHypo, GDIWrapper.MAPPING_MODE.MM_ANISOTROPIC);

            // In GDI, VERTSIZE and HORZSIZE are in millimetres, LOGPIXELS are dots per inch, and
            // HORZRES and VERTRES are in device pixels. CreateNewMetaPage reads these cached
            // values for every page.
            vertsize = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.VERTSIZE);
            horzsize = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.HORZSIZE);
            dpi = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.LOGPIXELSY);
            dpi_h = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.LOGPIXELSX);
            horzres = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.HORZRES);
            vertres = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.VERTRES);
        }

        /// <summary>
        /// 次ファイルのメタファイルのDC作成
        /// </summary>
        /// <param name="page">ページ数</param>
        private void CreateNewMetaPage(int page)
        {
            //現在のDCを破棄
            hdcExec.Dispose();

            //新規のメタファイルのファイル名を取得
            string metafilename = System.IO.Path.GetTempFileName();
            // The frame for an enhanced metafile is given in 0.01 mm units. For example, a 210 ×
            // 297 mm printable area gives Right 21000 and Bottom 29700.
            RECT rect = new RECT();
            rect.Left = 0;
            rect.Top = 0;
            //現在のプリンターの印刷サイズを1mm=100単位で表現する
            rect.Right = horzsize * 100;
            rect.Bottom = vertsize * 100;

            //メタファイルのDCを作る
            hdcExec = HDC.CreateMetaFileHDC(hdcHypo, metafilename, ref rect, "");

            //Win32APIのSetBkModeの説明より
            //BKMode.TRANSPARENT  The background remains untouched.
            //透過色なら、背景は編集されず、元の色が表示される
            GDIWrapper.SetBkMode(hdcExec, GDIWrapper.BKMode.TRANSPARENT);
            // Window and viewport extents are both set to the printer's pixel resolution. One
            // logical unit therefore equals one reference-device pixel. For example, a HORZRES of
            // 4800 maps 4800 logical units to 4800 device units.
            GDIWrapper.SetMapMode(hdcExec, GDIWrapper.MAPPING_MODE.MM_ANISOTROPIC);

            //Win32APIのSetWindowExtEx(),
            //nXExtent/nYExtent はピクセルで指定する
            GDIWrapper.SetWindowExtEx(hdcExec, horzres, vertres, IntPtr.Zero);
            
            //Win32APIのSetViewportExtEx(),
            //上述のSetWindowExtEx()と同等のサイズで拡大すると等倍で描画される
            GDIWrapper.SetViewportExtEx(hdcExec, horzres, vertres, IntPtr.Zero);

            //ファイル名の配列に追加
            MetaFileNames.Add(metafilename);
        }


        /// <summary>
        /// 次ページのメタファイルのためのDC作成
        /// </summary>
        /// <param name="page">実行したいページ数</param>
        /// <param name="canCancel">このページを中断機能を使用するか</param>
        public override void BeginPage(int page, bool canCancel)
        {
            //中断ダイアログの選択を確認し「取消」なら何もしない
            if (!this.cDialogIsSelectCancel())
            {
                // A page is numbered and recorded only when the dialog has not been cancelled.
                // AbortProcedure below still runs in either case.
                this.cDialogBeginPageAction(page, canCancel);
                this.nowpage = page;

                //新規のメタファイルのメタファイルのDCを作る
                CreateNewMetaPage(page);

                //各種デフォルトのオブジェクトを登録しておく
                SelectDefaultObject();
            }

            //中断ダイアログを表示する
            this.AbortProcedure();
        }

        /// <summary>
        /// ページ終了
        /// </summary>
        /// <returns>FinishPage(プログラムの中断要求) して真で次ページ続行処理を行う</returns>
        public override bool FinishPage()
        {
            //このページで使用しているデフォルトのオブジェクトを削除
            FreeDefaultObject();
            // Disposing the metafile DC ends drawing to this page's file. The method returns true,
            // meaning go on to the next page, unless cancel was selected.
            hdcExec.Dispose();

            //中断ダイアログの選択を確認し「取消」なら真を返し次ページの実行を中断する
            return !this.cDialogIsSelectCancel();
        }

        /// <summary>
        /// ドキュメント終了
        /// </summary>
        /// <param name="execprint">印刷ジョブで印刷実行するか (trueなら)</param>
        public override void EndDocument(bool execprint)
        {
            // Only the reference DC is released here. The metafile paths remain in MetaFileNames.
            if (hdcHypo != null) hdcHypo.Dispose();
        }

        #endregion

        /// <summary>
        /// 指定したデバイスがEmfDeviceかどうかを判定する
        /// </summary>
        /// <param name="pd">判定対象のデバイス</param>
        public static bool IsEmfDevice(OutputDevice pd)
        {
            // This compares exact types. A null device returns false, and so does any subclass of
            // EmfDevice.
            return pd != null && pd.GetType() == typeof(EmfDevice);
        }

    }
}
