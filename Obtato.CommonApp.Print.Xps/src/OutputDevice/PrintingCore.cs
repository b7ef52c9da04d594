/*
 * Runs printing for the application screens through the writer chosen in an IPrintSetting. The
 * single-document ExecPrint writes one page or the current document synchronously. The
 * multi-document overloads lead into a generic ExecPrint that opens a modal PrintCancelDialog and,
 * once the dialog is loaded, runs ExecPrintInternal on its dispatcher to write each document in
 * turn. Writer events wired by SetWriter update the dialog's progress text and Result and close
 * it, and that Result becomes the return value. Once started, the work sits between OnOpenDialog
 * and OnCloseDialog, and failures are logged or end in an interrupted-printing message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
using System.Windows.Threading;
using Obtato.CommonApp.Print.Log;
using Obtato.CommonApp.Print.OutputDevice.PDF;
using Obtato.CommonApp.Print.OutputDevice.Xps;
using Obtato.CommonApp.Print.Window;

namespace Obtato.CommonApp.Print.OutputDevice
{
  /// <summary>
  /// 各画面で共通な印刷処理
  /// </summary>
  public static class PrintingCore
  {
    /// <summary>
    /// 印刷設定情報により印刷
    /// </summary>
    /// <param name="printSetting">印刷設定情報</param>
    /// <param name="page">印刷したい一ページ分の情報</param>
    /// <returns>印刷に成功すれば<c>true</c>、さもなければ<c>false</c></returns>
    public static bool ExecPrint(IPrintSetting printSetting, FixedPage page = null)
    {
      if (printSetting == null)
        throw new ArgumentNullException("printSetting");
      // The finally block calls OnCloseDialog for every exit after this point, including the early
      // return.
      printSetting.OnOpenDialog();
      try
      {
        if (printSetting.CurrentWriter != null)
        {
          // An unset orientation is taken from page 0 of the current document; an orientation that
          // is already set is kept.
          if (!printSetting.CurrentWriter.OutputDeviceInfo.PageOrientation.HasValue && printSetting.CurrentDocument != null)
          {
            printSetting.CurrentWriter.OutputDeviceInfo.PageOrientation = printSetting.CurrentDocument.GetPageOrientation(0);
          }
          try
          {
            // A failure to save the common settings is only logged, and printing continues.
            printSetting.SaveCommonSetting();
          }
          catch (Exception ex)
          {
            Log.Logger.Error("", ex);
          }
          // Printer writers must still match an installed printer by FullName, while PDF output
          // skips this check.
          if (!(printSetting.CurrentWriter is PDF.PDFWriter))
          {
            if (!PrinterUtility.GetPrinters().Any(x => x.FullName == printSetting.CurrentWriter.FullName))
            {
              System.Windows.MessageBox.Show(Application.Current.MainWindow, "印刷が中断されました", PrintControlBase.DialogTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
              return false;
            }
          }
          if (page != null)
          {
            // A single page given by the caller takes priority over the current document.
            if (printSetting.CurrentWriter.Write(page))
              return true;
          }
          else
          {
            if (printSetting.CurrentWriter.Write(printSetting.CurrentDocument))
              return true;
          }
        }
        // Reached when there is no writer or when Write returned false.
        System.Windows.MessageBox.Show(Application.Current.MainWindow, "印刷が中断されました", PrintControlBase.DialogTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
      }
      catch (Exception ex)
      {
        Log.Logger.Error("", ex);
      }
      finally
      {
        printSetting.OnCloseDialog();
      }
      return false;
    }

    /// <summary>
    /// 印刷実行（複数帳票）
    /// </summary>
    /// <param name="printSetting">印刷設定情報</param>
    /// <param name="documents">出力ドキュメント</param>
    /// <param name="jobInfo">ジョブ情報</param>
    /// <returns>成功時に <c>true</c> 。</returns>
    public static bool ExecPrint(IPrintSetting printSetting, IEnumerable<OutputDocument> documents, IPrintJobInfo jobInfo)
    {
      // These documents are already built, so the conversion is the identity.
      return ExecPrint(printSetting, documents, func => func, jobInfo);
    }

    /// <summary>
    /// 印刷実行（複数帳票）
    /// </summary>
    /// <param name="printSetting">印刷設定情報</param>
    /// <param name="documents">出力ドキュメントを作成するメソッドのコレクション</param>
    /// <param name="jobInfo">ジョブ情報</param>
    /// <returns>成功時に <c>true</c> 。</returns>
    public static bool ExecPrint(IPrintSetting printSetting, IEnumerable<Func<OutputDocument>> documents, IPrintJobInfo jobInfo)
    {
      // Each factory is invoked only when its document is reached and not skipped by the page
      // range, so skipped documents are never built.
      return ExecPrint(printSetting, documents, func => func(), jobInfo);
    }

    /// <summary>
    /// 印刷実行
    /// </summary>
    /// <typeparam name="T">出力対象となるドキュメント</typeparam>
    /// <param name="printSetting">印刷設定情報</param>
    /// <param name="documents">出力対象</param>
    /// <param name="createDoc">出力ドキュメントの作成</param>
    /// <param name="jobInfo">ジョブ情報</param>
    /// <returns>成功時はtrue</returns>
    private static bool ExecPrint<T>(IPrintSetting printSetting, IEnumerable<T> documents, Func<T, OutputDocument> createDoc, IPrintJobInfo jobInfo)
    {
      if (printSetting == null)
        throw new ArgumentNullException("printSetting");
      if (documents == null)
        throw new ArgumentNullException("documents");
      if (jobInfo == null)
        throw new ArgumentNullException("jobInfo");
      // Progress and completion come from IEventFulWriter events, so other writers are rejected
      // before any dialog opens.
      var writer = printSetting.CurrentWriter as IEventFulWriter;
      if (writer == null)
      {
        throw new NullReferenceException("IEventFulWriter を実装したオブジェクトを使用してください。");
      }
      printSetting.OnOpenDialog();
      try
      {
        if (printSetting.CurrentWriter != null)
        {
          var fileDialogableWriter = printSetting.CurrentWriter as FileDialogableWriterBase;
          if (fileDialogableWriter != null)
          {
            // Writers that need a file name ask for it first, and cancelling returns false without
            // printing.
            if (!fileDialogableWriter.ShowDialog(jobInfo))
              return false;
          }
          var pageOrientation = printSetting.CurrentWriter.OutputDeviceInfo.PageOrientation;
          if (!pageOrientation.HasValue && printSetting.CurrentDocument != null)
          {
            printSetting.CurrentWriter.OutputDeviceInfo.PageOrientation = printSetting.CurrentDocument.GetPageOrientation(0);
          }
          try
          {
            printSetting.SaveCommonSetting();
          }
          catch (Exception ex)
          {
            Log.Logger.Error("", ex);
          }

          var cancelDialog = new PrintCancelDialog();
          SetWriter(cancelDialog, writer);
          cancelDialog.Loaded += delegate(object obj, RoutedEventArgs e)
          {
            // Printing is queued from Loaded so it starts only after the modal dialog is on
            // screen, and it runs on the dialog's dispatcher.
            cancelDialog.Dispatcher.BeginInvoke(
              new Action(
                delegate()
                {                  
                  try
                  {
                    if (!ExecPrintInternal(printSetting, documents, createDoc, jobInfo, cancelDialog))
                      throw new Exception("ExecPrintInternalがfalseを返しました。");
                  }
                  catch (Exception ex)
                  {
                    Log.Logger.Error("", ex);
                    // On failure the dialog is hidden at once, its close is queued, and the
                    // interrupted message is shown through the application dispatcher.
                    cancelDialog.Visibility = System.Windows.Visibility.Hidden;
                    cancelDialog.Dispatcher.BeginInvoke(
                      new Action(
                        () =>
                        {
                          cancelDialog.Close();
                        }));
                    Application.Current.Dispatcher.Invoke(
                      new Action(
                        () =>
                        {
                          System.Windows.MessageBox.Show(
                              Application.Current.MainWindow,
                              "印刷が中断されました",
                              PrintControlBase.DialogTitle,
                              MessageBoxButton.OK,
                              MessageBoxImage.Hand 
                            );
                        }));
                  }                  
                }));
          };
          // ShowDialog blocks here until the dialog is closed by a writer event, the cancel button
          // or ExecPrintInternal.
          cancelDialog.Dispatcher.Invoke(new Action(() =>
          {
            try
            {
              cancelDialog.ShowDialog();
            }
            catch (Exception ex)
            {
              Log.Logger.Error("", ex);
              cancelDialog.Visibility = System.Windows.Visibility.Hidden;
              cancelDialog.Close();
            }
          }));
          // Returns true only if the dialog's Result was set to true, as the WritingCompleted
          // handler does for a write without error or cancellation.
          return cancelDialog.Result == true;
        }
        Application.Current.Dispatcher.Invoke(
          new Action(
            () =>
            {
              System.Windows.MessageBox.Show(
                  Application.Current.MainWindow,
                  "印刷が中断されました",
                  PrintControlBase.DialogTitle,
                  MessageBoxButton.OK,
                  MessageBoxImage.Hand 
                );
            }));
      }
      catch (Exception ex)
      {
        Log.Logger.Error("", ex);
      }
      finally
      {
        printSetting.OnCloseDialog();
      }
      return false;
    }

    /// <summary>
    /// Counts pages written by earlier documents in this run and is added to the number the writer
    /// reports; for example, a count of 3 and a reported 2 show as page 5.
    /// </summary>
    private static int CurrentPrintedNo;

    private static void SetWriter(PrintCancelDialog dlg, IEventFulWriter writer)
    {
      writer.WritingCancelled += (sender, e) =>
        {
          dlg.ForceClose();
        };
      writer.WritingCompleted += (sender, e) =>
      {
        // Result is true only when the write finished with no error and was not cancelled.
        dlg.Result = e.Error == null && !e.Cancelled;
        dlg.ForceClose();
      };
      writer.WritingProgressChanged += (sender, e) =>
      {
        if (e.WritingLevel == WritingProgressChangeLevel.FixedPageWritingProgress)
        {
          dlg.UpdateStatus("ページデータを作成しています", string.Format("{0} ページ目 ", CurrentPrintedNo + e.Number));
          StaticVisualUtil.DoEvents();
        }
      };
      dlg.OnCancelClickHandler += () =>
      {
        dlg.ForceClose();
      };
    }

    private static bool ExecPrintInternal<T>(IPrintSetting printSetting, IEnumerable<T> documents, Func<T, OutputDocument> createDoc, IPrintJobInfo jobInfo, PrintCancelDialog cancelDialog)
    {
      // File-based writers receive the job info and a job index that starts at 1 and rises after
      // each written document.
      var fileDialogableWriter = printSetting.CurrentWriter as FileDialogableWriterBase;
      if (fileDialogableWriter != null)
      {
        fileDialogableWriter.PrintJobInfo = jobInfo;
      }

      CurrentPrintedNo = 0;
      if (fileDialogableWriter != null)
        fileDialogableWriter.CurrentJobIndex = 1;
      // The PDF printer variant holds the cancel dialog for this run and has it cleared after the
      // loop.
      var cancelablePrinter = fileDialogableWriter as FileDialogablePDFPrinter;
      if (cancelablePrinter != null)
      {
        cancelablePrinter.PrintCancelDialog = cancelDialog;
      }
      foreach (var element in documents.Select((x, i) => new { Document = x, Index = i }))
      {
        // A Result of false stops the loop but returns true, so the Loaded handler shows no
        // interrupted message.
        var condition = cancelDialog.Result;
        if (condition == false)
          return true;
        var currentWriterOutputDeviceInfo = printSetting.CurrentWriter.OutputDeviceInfo;
        // With no print range, every page of every document is printed.
        if (jobInfo.PrintRange == null)
          currentWriterOutputDeviceInfo.Range = null;
        else
        {
          // ドキュメントのインデックスから出力する対象ページの範囲に変換。
          printSetting.CurrentWriter.OutputDeviceInfo.Range = ConvertPrintRangeByDocument(
            jobInfo.PrintRange, element.Index, jobInfo.PageMaxCountInJob);
          // ドキュメント全体から見て、このドキュメントに対して印刷するページ番号がない場合はスキップ。
          if (currentWriterOutputDeviceInfo.Range.Count() == 0)
            continue;
        }
        var outputDocument = createDoc(element.Document);
        // A false from Write aborts the remaining documents, and the Loaded handler then logs and
        // reports the interruption.
        if (!printSetting.CurrentWriter.Write(outputDocument, null))
          return false;
        if (fileDialogableWriter != null)
        {
          fileDialogableWriter.CurrentJobIndex++;
        }
        // Without a range the whole written document's page count is added, otherwise only the
        // pages that were selected.
        CurrentPrintedNo += currentWriterOutputDeviceInfo.Range == null ? outputDocument.MaxPageNo : currentWriterOutputDeviceInfo.Range.Count();
      }
      if (cancelablePrinter != null)
        cancelablePrinter.PrintCancelDialog = null;
      // Closing the dialog ends the ShowDialog call in ExecPrint.
      cancelDialog.ForceClose();
      return true;
    }

    /// <summary>
    /// 印刷するページ番号の指定をドキュメントのインデックスを基準にしたものに変換。
    /// </summary>
    /// <param name="printRange">印刷するページ番号</param>
    /// <param name="currentIndex">現在のドキュメントのインデックス</param>
    /// <param name="pageMaxCountInJob">このジョブで印刷されるページの数</param>
    /// <returns>指定されたドキュメントに対して印刷すべきページ番号の指定</returns>
    internal static IEnumerable<int> ConvertPrintRangeByDocument(IEnumerable<int> printRange, int currentIndex, int pageMaxCountInJob)
    {
      // Maps 1-based job page numbers to 1-based pages within the document at currentIndex, taking
      // each document as pageMaxCountInJob pages. For example, with printRange {3,5,6}, index 1
      // and 4 pages per document, the zero-based window is 4 to 7. Then {2,4,5} intersects to
      // {4,5}, becomes {5,6}, and subtracting 4 gives {1,2}.
      var rangeStart = currentIndex * pageMaxCountInJob;
      var rangeEnd = rangeStart + pageMaxCountInJob;
      // Intersect also drops duplicate page numbers from the request.
      var result1 = printRange.Select(x => x - 1)
        .Intersect(Enumerable.Range(rangeStart, rangeEnd - rangeStart))
        .Select(x => x + 1);
      // An empty result means this document has none of the requested pages, and the caller skips
      // it.
      return result1.Select(x => x - rangeStart);
    }
  }
}
