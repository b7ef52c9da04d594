/*
 * Base for writers that save a document to a file rather than send it to a printer. Before calling
 * Write, a caller sets FileSaveDialog, PrintJobInfo and CurrentJobIndex, and passes a document
 * with a null dialog. The dialog supplies a path without an extension, the folder is created if
 * needed, pages are masked through IWriterUtil.PageMask, and the result goes to the derived
 * class's SaveFile, whose return value is passed back. Device information is kept only as a
 * PrintTicketInfo, set either from an object or from a serialized string. Three public On methods
 * raise the cancel, completion and progress events.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;

using Obtato.CommonApp.Print.Log;
using Obtato.CommonApp.Print.OutputDevice.Xps;
using Obtato.CommonApp.Print.Window;

namespace Obtato.CommonApp.Print.OutputDevice
{
    /// <summary>
    /// ファイル出力用ライター基底クラス
    /// </summary>
    public abstract class FileDialogableWriterBase : IEventFulWriter, IWriter
    {
        #region WritingCancelled

        public event WritingCancelledEventHandler WritingCancelled;

        public void OnWritingCancelled(WritingCancelledEventArgs args)
        {
            // Each On method does nothing when no handler is attached.
            if (WritingCancelled != null) WritingCancelled(this, args);
        }

        #endregion

        #region WritingCompleted

        public event WritingCompletedEventHandler WritingCompleted;

        public void OnWritingCompleted(WritingCompletedEventArgs args)
        {
            if (WritingCompleted != null) WritingCompleted(this, args);
        }

        #endregion

        #region WritingProgressChanged

        public event WritingProgressChangedEventHandler WritingProgressChanged;

        public void OnWritingProgressChanged(WritingProgressChangedEventArgs args)
        {
            if (WritingProgressChanged != null) WritingProgressChanged(this, args);
        }

        #endregion

        #region IO(H)

        private IOutputDeviceInfo _outputDeviceInfo = null;

        public IOutputDeviceInfo OutputDeviceInfo
        {
            get { return _outputDeviceInfo; }
        }

        public void SetOutputDeviceInfo(IOutputDeviceInfo deviceifo)
        {
            // Anything other than a PrintTicketInfo, including null, is ignored, and the previous
            // value stays.
            if (deviceifo is PrintTicketInfo)
            {
                this._outputDeviceInfo = deviceifo as PrintTicketInfo;
            }
        }

        public void SetOutputDeviceInfo(string serializedObject)
        {
            // A string that fails to convert is logged, and the earlier device information is
            // kept.
            try
            {
                var deviceinfo = new PrintTicketInfo(serializedObject);
                this._outputDeviceInfo = deviceinfo;
            }
            catch (Exception ex)
            {
                Logger.Error("印刷装置模情報模変換に失敗しました。", ex);
            }
        }

        #endregion

        #region プロパ゙テ模

        public abstract string Name { get; }

        public abstract string FullName { get; }

        public abstract string PortName { get; }

        public abstract string DriverName { get; }

        public Point PageImageableOrigin
        {
            // Always returns the point (0,0).
            get { return new Point(); }
        }

        #endregion

        #region 操作

        public abstract void OpenProperty();

        public abstract void OpenProperty(IntPtr hWnd);

        public abstract bool ShowDialog(IPrintJobInfo jobInfo);

        /// <summary>
        /// Receives the masked document and a path without an extension; its return value becomes
        /// the result of Write.
        /// </summary>
        protected abstract bool SaveFile(FixedDocument document, string filePathWithoutExt);

        #endregion

        #region IWriter メンバ

        //ここのクラスで文書構成に依存する処理を記述するのは好ましくないので、
        //電子化書類のように文書構成に依存したライターを派生させ、文書構成に関する情報は上位で制御するのが望ましい
        //とはいいつつ時間がないので簡単に作ってしまったところがあるため、ドキュメント構造にはあまり依存しないように作った。

        public bool Write(System.Windows.Documents.FixedPage page)
        {
            throw new NotImplementedException();
        }

        public bool Write(OutputDocument document)
        {
            throw new NotImplementedException();
        }

        public bool Write(System.Windows.Documents.FixedPage page, PrintCancelDialog dialog)
        {
            throw new NotImplementedException();
        }

        public Func<bool?> WriteAsync(OutputDocument document)
        {
            throw new NotImplementedException();
        }

        public Func<bool?> WriteAsync(OutputDocument doucment, PrintCancelDialog dialog)
        {
            throw new NotImplementedException();
        }

        public bool Write(OutputDocument document, PrintCancelDialog dialog)
        {
            // A non-null dialog ends in an exception, so cancellation UI is left to the caller.
            if (dialog != null)
            {
                throw new NotImplementedException("このライターを使う場合はキャンセルダイアログは呼び出しもとで制御することを想定しているので、dialog が null でない場合は未実装。");
            }

            bool isSaved = false;

            ///////////////////////////////////////////////////////////////////
            // ファイルパス取得。
            ///////////////////////////////////////////////////////////////////
            string filePathWithoutExt = FileSaveDialog.GetFilePath(this.CurrentJobIndex, this.PrintJobInfo, document);

            ///////////////////////////////////////////////////////////////////
            // 指定ファイルパス模存在するフォルダが模かバーをチェック模模かバー模
            // 存在しない場合は作成模단
            ///////////////////////////////////////////////////////////////////
            string directoryPath = System.IO.Path.GetDirectoryName(filePathWithoutExt);

            // Missing folders, including nested ones, are created so that SaveFile can write to
            // the chosen path.
            if(System.IO.Directory.Exists(directoryPath) == false)
            {
                System.IO.Directory.CreateDirectory(directoryPath);
            }

            ///////////////////////////////////////////////////////////////////
            // ファイル出力。
            ///////////////////////////////////////////////////////////////////
            FixedDocument fixedPageMaskedDocument = IWriterUtil.PageMask(this,document);
            
            // Whether the save succeeded is decided entirely by the derived class's SaveFile.
            isSaved = this.SaveFile(fixedPageMaskedDocument, filePathWithoutExt);

            return isSaved;
        }

        #endregion

        #region operation(A)

        /// <summary>
        /// 現在のジョブ番号
        /// </summary>
        public int CurrentJobIndex { get; set; }

        /// <summary>
        /// プリントジョブ情報
        /// </summary>
        public IPrintJobInfo PrintJobInfo { get; set; }

        /// <summary>
        /// 拡張ファイルダイアログ情報取得模設定席
        /// </summary>
        public PrintFileDialogBase FileSaveDialog { get; set; }

        #endregion
    }
}
