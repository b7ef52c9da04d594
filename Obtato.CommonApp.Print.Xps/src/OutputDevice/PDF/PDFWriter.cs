/*
 * Provides an IWriter output target that saves print data as a PDF file instead of sending it to a
 * printer. Each Write overload first asks the user for a file name through a save dialog. SaveFile
 * then has IWriterUtil write the pages to a temporary XPS file, and PDFConvert turns that file
 * into the chosen PDF path. When a PrintCancelDialog is given, its Result decides whether
 * conversion runs, it shows status, and it is closed when the temporary file is deleted after the
 * work ends. WriteAsync runs the same save on a separate STA thread, and GetWriters offers this
 * writer only when an XPS-capable print queue is installed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
namespace Obtato.CommonApp.Print.OutputDevice.PDF
{
  /// <summary>
  /// PDF生成クラス
  /// </summary>
  /// <remarks>
  /// ドライバインストールに対応。
  /// </remarks>
  public class PDFWriter : IWriter
  {
    /// <summary>
    /// PDF出力先の表示名
    /// </summary>
    internal const string PDFFullName = "PDFファイルの作成 ";

    /// <summary>
    /// PDF出力先ポート名
    /// </summary>
    internal const string PDFPortName = "PDFファイルPort";

    /// <summary>
    /// PDF出力先のドライバー名
    /// </summary>
    internal const string PDFDriverName = "PDFファイルの作成";

    /// <summary>
    /// 初期化。
    /// </summary>
    /// <param name="code">プログラムコード</param>
    public static void PDFWriterInitialize(string code)
    {
    }

    /// <summary>
    /// インスタンスを初期化。
    /// </summary>
    public PDFWriter()
    {
      // Starts with a default PrintTicketInfo, which either SetOutputDeviceInfo overload can
      // replace later.
      this.OutputDeviceInfo = new Xps.PrintTicketInfo();
    }

    #region IWriter メンバ

    /// <summary>
    /// PDFファイルの作成の名前を取得
    /// </summary>
    /// <value>IWriterを実装する各クラスが持つ出力先の名前</value>
    public string FullName
    {
      // Name returns this same value, so both properties identify this target when writers are
      // matched by FullName.
      get { return PDFFullName; }
    }

    /// <summary>
    /// PDFファイルの作成の名前を取得
    /// </summary>
    /// <value>IWriterを実装する各クラスが持つ出力先の名前</value>
    public string Name
    {
      get { return FullName; }
    }

    /// <summary>
    /// PDFファイルの作成のポート名を取得
    /// </summary>
    /// <value>PDFファイルPort</value>
    public string PortName
    {
      get { return PDFPortName; }
    }

    /// <summary>
    /// PDFファイルの作成のドライバ名を取得
    /// </summary>
    /// <value>PDFファイルの作成</value>
    public string DriverName
    {
      get { return PDFDriverName; }
    }

    /// <summary>
    /// プリンタの印刷可能領域の左上座標
    /// </summary>
    public System.Windows.Point PageImageableOrigin
    {
      // A file has no printer margins, so the origin is always (0,0).
      get { return default(Point); }
    }

    /// <summary>
    /// 出力デバイス情報
    /// </summary>
    public IOutputDeviceInfo OutputDeviceInfo { get; protected set; }
    
    /// <summary>
    /// 印刷データがあるなら印刷
    /// </summary>
    /// <param name="document">印刷データ</param>
    /// <returns>印刷データがあれば <c>true</c> なければ <c>false</c></returns>
    public bool Write(OutputDocument document)
    {
      // A fresh cancel dialog is created for every call to this overload.
      return this.Write(document, new Window.PrintCancelDialog());
    }

    /// <summary>
    /// 印刷データがあるなら印刷
    /// </summary>
    /// <param name="document">印刷データ</param>
    /// <param name="dialog">印刷中ダイアログ</param>
    /// <returns>印刷データがあれば <c>true</c> なければ <c>false</c></returns>
    public bool Write(OutputDocument document, Window.PrintCancelDialog dialog)
    {
      // ファイル指定のダイアログ表示なので、同期
      var filename = this.InputFileNameDialog();
      // A null or empty name means the user cancelled the save dialog, so nothing is written and
      // false is returned.
      if (string.IsNullOrEmpty(filename))
        return false;
      // PageMask is applied to the document before saving, whereas the single-page overload passes
      // its page unchanged.
      return this.SaveFile(filename, IWriterUtil.PageMask(this, document), dialog);
    }

    /// <summary>
    /// WPF の FixedPage を印刷
    /// </summary>
    /// <param name="page">WPF の FixedPage</param>
    /// <returns>印刷すれば <c>true</c> なければ <c>false</c></returns>
    public bool Write(FixedPage page)
    {
      return this.Write(page, new Window.PrintCancelDialog()); 
    }

    /// <summary>
    /// WPF の FixedPage を印刷
    /// </summary>
    /// <param name="page">WPF の FixedPage</param>
    /// <param name="dialog">印刷中ダイアログ</param>
    /// <returns>印刷すれば <c>true</c> なければ <c>false</c></returns>
    public bool Write(FixedPage page, Window.PrintCancelDialog dialog)
    {
      // ファイル指定のダイアログ表示なので、同期
      var filename = this.InputFileNameDialog();
      if (string.IsNullOrEmpty(filename))
        return false;
      return this.SaveFile(filename, page, dialog);
    }

    /// <summary>
    /// 印刷データがあるなら非同期で印刷
    /// </summary>
    /// <param name="document">印刷データ</param>
    /// <returns>印刷データがあれば <c>true</c> なければ <c>false</c></returns>
    public Func<bool?> WriteAsync(OutputDocument document)
    {
      return this.WriteAsync(document, new Window.PrintCancelDialog());
    }
 
    /// <summary>
    /// 印刷データがあるなら非同期で印刷
    /// </summary>
    /// <param name="document">印刷データ</param>
    /// <param name="dialog">印刷中ダイアログ</param>
    /// <returns>印刷データがあれば <c>true</c> なければ <c>false</c></returns>
    public Func<bool?> WriteAsync(OutputDocument document, Window.PrintCancelDialog dialog)
    {
      // Stays null until the worker thread assigns it, so the returned function reports null while
      // saving and then true or false.
      bool? result = null;
      var filename = this.InputFileNameDialog();
      // When no file is chosen, no thread is started and the function reports false at once.
      if (string.IsNullOrEmpty(filename))
        result = false;
      else
      {
        // The file name is chosen on the calling thread before this thread starts, so only the
        // save runs in the background.
        var thread = new System.Threading.Thread(
          delegate()
          {
            try
            {
              result = this.SaveFile(filename, IWriterUtil.PageMask(this, document), dialog);
            }
            catch (Exception ex)
            {
              // Nothing else observes this thread, so any exception from the save is logged here
              // and turned into false.
              Log.Logger.Error("", ex);
              result = false;
            }
          });
        // WPF document objects require a single-threaded apartment, so the apartment is set before
        // Start.
        thread.SetApartmentState(System.Threading.ApartmentState.STA);
        thread.Start();
      }
      // The closure reads the captured result variable, so callers poll it to learn when and how
      // the save ended.
      return () => result;
    }

    /// <summary>
    /// プロパティを開く
    /// </summary>
    public void OpenProperty()
    {
      // PDF output has no configurable options, so only a notice is shown.
      MessageBox.Show("設定できる項目はありません。");
    }

    /// <summary>
    /// 出力デバイス情報を設定
    /// </summary>
    /// <param name="deviceifo">設定するインスタンス</param>
    public void SetOutputDeviceInfo(IOutputDeviceInfo deviceifo) { if (deviceifo is Xps.PrintTicketInfo)this.OutputDeviceInfo = deviceifo as Xps.PrintTicketInfo; }

    /// <summary>
    /// 内部で使うPrintTicket情報をシリアライズしたシリアライズオブジェクトを指定して設定する
    /// </summary>
    /// <param name="serializedObject">シリアライズオブジェクト</param>
    public void SetOutputDeviceInfo(string serializedObject)
    {
      try
      {
        // If the string can't be parsed, the exception is logged and the previous device info
        // stays in place.
        var printTicketInfo = new Xps.PrintTicketInfo(serializedObject);
        this.OutputDeviceInfo = printTicketInfo;
      }
      catch (Exception ex)
      {
        Log.Logger.Error("", ex);
      }
    }

    #endregion

    /// <summary>
    /// PDFファイル出力先のファイル名を獲得するダイアログを表示
    /// </summary>
    /// <returns>ユーザーが入力したファイル名</returns>
    protected string InputFileNameDialog()
    {
      // The standard overwrite prompt is on, and .pdf is appended when the typed name lacks an
      // extension.
      var sdialog = new System.Windows.Forms.SaveFileDialog()
      {
        AddExtension = true,
        OverwritePrompt = true,
        DefaultExt = ".pdf",
        Filter = "PDF File|*.pdf",
      };

      // When a WPF main window exists, its handle becomes the owner so the dialog is modal to it;
      // otherwise the dialog opens unowned.
      var result = Application.Current != null && Application.Current.MainWindow != null
        ? sdialog.ShowDialog(new Win32Wrapper.Win32Window() { Handle = new System.Windows.Interop.WindowInteropHelper(Application.Current.MainWindow).Handle })
        : sdialog.ShowDialog();
      if (result == System.Windows.Forms.DialogResult.OK)
        return sdialog.FileName;
      // Cancel or close yields null, which all three callers treat as nothing to write.
      return null;
    }

    /// <summary>
    /// 指定文書をPDFにして保存する
    /// </summary>
    /// <typeparam name="T">FixedDocumentまたはFixedPage</typeparam>
    /// <param name="fileName">保存するファイル名</param>
    /// <param name="doc">保存するFixedDocumentまたはFixedPage</param>
    /// <param name="dialog">印刷中ダイアログ</param>
    /// <returns><c>true</c> ならば成功</returns>
    protected bool SaveFile<T>(string fileName, T doc, Window.PrintCancelDialog dialog)
    {
      // WriteTempXPSFile receives the callback below that converts its temporary XPS file, along
      // with a new default PrintTicket.
      return IWriterUtil.WriteTempXPSFile(
        doc,
        dialog,
        delegate(string tempFile)
        {
          // The finally block disposes this TmpFolderChanger, so its scope covers only the
          // conversion.
          var folder = new Win32Wrapper.TmpFolderChanger();
          try
          {
            try
            {
              // Conversion runs when there is no dialog or the dialog's Result is still true; a
              // cancelled dialog skips it, but the cleanup below still runs.
              if ((dialog == null  ||  dialog.Result == true))
              {
                if((dialog != null))dialog.UpdateStatus("PDFに変換しています","");
                PDFConvert.Execute(tempFile, fileName);
              }
            }
            catch (System.Exception ex)
            {
              // A failure is logged and sets the dialog's Result to false, so callers see the save
              // as failed.
              Log.Logger.Error("", ex);
              if (dialog != null)
                dialog.Result = false;
            }
          }
          finally
          {
            folder.Dispose();
            // This callback can run on the WriteAsync worker thread, so closing the dialog and
            // deleting the temp file are queued on the dialog's dispatcher at idle priority; each
            // step has its own try, so a failed close still lets the file be deleted.
            if (dialog != null)
              dialog.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle,
                new Action(() =>
                {
                  try
                  {
                    dialog.ForceClose();
                  }
                  catch (System.Exception ex)
                  {
                    Log.Logger.Error("", ex);
                  }
                  try
                  {
                    if (System.IO.File.Exists(tempFile))
                      System.IO.File.Delete(tempFile);
                  }
                  catch (System.Exception ex2)
                  {
                    Log.Logger.Error("テンポラリファイルの削除に失敗しました。", ex2);
                  }
                }));
            else
            {
              try
              {
                dialog.ForceClose();
              }
              catch (System.Exception ex)
              {
                Log.Logger.Error("", ex);
              }
              // With no dialog, the temporary file is deleted immediately on the current thread.
              try
              {
                if (System.IO.File.Exists(tempFile))
                  System.IO.File.Delete(tempFile);
              }
              catch (System.Exception ex2)
              {
                Log.Logger.Error("テンポラリファイルの削除に失敗しました。", ex2);
              }
            }
          }
        },
        new PrintTicket());
    }

    /// <summary>
    /// Windows が認識している有効な XPS プリンタ名を列挙
    /// </summary>
    /// <returns></returns>
    public static IEnumerable<IWriter> GetWriters()
    {
      PrintQueueCollection printers = null;
      try
      {
        // Listing local print queues can throw; the error is logged and the sequence ends empty.
        printers = new LocalPrintServer().GetPrintQueues();
      }
      catch (Exception ex)
      {
        Log.Logger.Error("", ex);
        yield break;
      }
      // The iterator runs lazily on enumeration and yields the PDF writer at most once, only if
      // some queue uses both a port and a driver listed in XpsDriverInfo.
      if (printers.Any(queue =>
        XpsDriverInfo.XpsPortNames.Contains(queue.QueuePort.Name) &&
        XpsDriverInfo.XpsDriverNames.Contains(queue.QueueDriver.Name)))
      {
        yield return new PDFWriter();
      }
    }

    /// <summary>
    /// プロパティを開く
    /// </summary>
    /// <param name="hWnd">ウィンドウハンドル</param>
    public void OpenProperty(IntPtr hWnd)
    {
      // Shows the same notice as the parameterless overload and does not use the window handle.
      MessageBox.Show("設定できる項目はありません。");
    }
  }
}
