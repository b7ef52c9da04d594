/*
 * Shows a save-file dialog and, with help from subclasses, decides whether the chosen base name
 * may be used. ShowDialog loops until the user cancels or picks a name for which
 * GetAlreadyExistsFileNames reports no existing files. It also accepts a name when the user
 * confirms overwriting the reported files. The accepted name and extension are kept in fields, and
 * GetFilePath later passes them to GenerateFilePath. ShowDialog must therefore succeed before
 * output paths are requested; otherwise an empty name is passed on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Obtato.CommonApp.Print.OutputDevice
{
  /// <summary>
  /// ファイル名を指定するダイアログの表示を管理。
  /// </summary>
  public abstract class PrintFileDialogBase
  {
    /// <summary>
    /// Holds the base name accepted by the last ShowDialog; it is reset to empty on cancel or when
    /// overwriting is declined.
    /// </summary>
    private string _dialogFileName = string.Empty;

    /// <summary>
    /// Holds the extension from the last ShowDialog call, which GetFilePath reuses.
    /// </summary>
    private string _extension = string.Empty;

    /// <summary>
    /// ダイアログを表示。
    /// </summary>
    /// <param name="extension">拡張子</param>
    /// <param name="filter">ダイアログの種類</param>
    /// <param name="jobInfo">ジョブ情報</param>
    /// <returns>
    /// ダイアログでOKボタンが押されたら<c>true</c>。
    /// キャンセルが押されたときは<c>false</c>。
    /// </returns>
    public virtual bool ShowDialog(string extension, string filter, IPrintJobInfo jobInfo)
    {
      this._extension = extension;
      // The built-in overwrite prompt is off because the check below covers every name
      // GetAlreadyExistsFileNames returns, and those names can differ from the typed one.
      var sdlg = new System.Windows.Forms.SaveFileDialog()
      {
        AddExtension = true,
        OverwritePrompt = false,
        DefaultExt = extension,
        Filter = filter,
      };
      while (true)
      {
        var result = DialogOwner != null
                       ? sdlg.ShowDialog(new Win32Window() { Handle = new System.Windows.Interop.WindowInteropHelper(DialogOwner).Handle })
                       : sdlg.ShowDialog();
        // Cancel ends the loop with false and clears the stored name.
        if (result != System.Windows.Forms.DialogResult.OK)
        {
          this._dialogFileName = string.Empty;
          return false;
        }
        var filesAlreadyExist = this.GetAlreadyExistsFileNames(sdlg.FileName, extension, jobInfo).ToArray();
        if (!filesAlreadyExist.Any())
        {
          this._dialogFileName = sdlg.FileName;
          return true;
        }
        var fileName = string.Empty;
        // The list is built from the back: with five existing files a to e, the text becomes a, b
        // and c on separate lines followed by a count of the remaining 2.
        if (filesAlreadyExist.Length > 3)
          fileName = string.Format("\n他 {0} 件", filesAlreadyExist.Length - 3);
        if (filesAlreadyExist.Length > 2)
          fileName = "\n" + filesAlreadyExist[2] + fileName;
        if (filesAlreadyExist.Length > 1)
          fileName = "\n" + filesAlreadyExist[1] + fileName;
        fileName = filesAlreadyExist[0] + fileName;
        // No is the default button, so only an explicit Yes accepts overwriting.
        var confirmResult = System.Windows.MessageBox.Show(
          this.DialogOwner,
          "以下のファイルがすでに存在しています。\n" + fileName + "\n 上書きしてもよろしいですか？",          
          "名前を付けて保存の確認",
          MessageBoxButton.YesNo,
          MessageBoxImage.Question,
          MessageBoxResult.No) == MessageBoxResult.Yes;
        if (confirmResult)
        {
          this._dialogFileName = sdlg.FileName;
          return true;
        }
        // A declined overwrite clears the name and the loop reopens the save dialog for another
        // choice.
        this._dialogFileName = string.Empty;
      }
    }

    /// <summary>
    /// 出力ファイル名を取得
    /// </summary>
    /// <param name="printCount">印刷回数</param>
    /// <param name="jobInfo">ジョブ情報</param>
    /// <param name="document">出力ファイルのデータ</param>
    /// <returns>出力ファイル名を返す</returns>
    public string GetFilePath(int printCount, IPrintJobInfo jobInfo, OutputDocument document)
    {
      return this.GenerateFilePath(this._dialogFileName, this._extension, printCount, jobInfo, document);
    }

    /// <summary>
    /// 出力ファイル名を取得
    /// </summary>
    /// <param name="dialogSpecifiedName">ダイアログで指定されたファイル名</param>
    /// <param name="extension">拡張子</param>
    /// <param name="printCount">印刷回数</param>
    /// <param name="jobInfo">ジョブ情報</param>
    /// <param name="document">出力ファイルのデータ</param>
    /// <returns>出力ファイル名</returns>
    protected abstract string GenerateFilePath(string dialogSpecifiedName, string extension, int printCount, IPrintJobInfo jobInfo, OutputDocument document);

    /// <summary>
    /// 出力ファイル名が指定された時点ですでに同名のファイルが存在するものを取得。
    /// </summary>
    /// <param name="dialogSpecifiedName">ダイアログで指定されたファイル名</param>
    /// <param name="extension">拡張子</param>
    /// <param name="jobInfo">ジョブ情報</param>
    /// <returns>ファイル名</returns>
    /// <remarks>なんらかの規則によって出力される可能性のあるファイル名は含めない。</remarks>
    protected abstract IEnumerable<string> GetAlreadyExistsFileNames(string dialogSpecifiedName, string extension, IPrintJobInfo jobInfo);

    /// <summary>
    /// ダイアログの親を取得。
    /// </summary>
    protected virtual System.Windows.Window DialogOwner
    {
      // Returns null when there is no WPF Application or main window, in which case dialogs open
      // unowned.
      get { return Application.Current == null ? null : Application.Current.MainWindow; }
    }
  }

  /// <summary>
  /// 親ウィンドウハンドル用
  /// </summary>
  internal class Win32Window : System.Windows.Forms.IWin32Window
  {
    /// <summary>
    /// Holds the raw handle of a WPF window so a WinForms dialog can take that window as its owner.
    /// </summary>
    public IntPtr Handle
    {
      get;
      set;
    }
  }
}
