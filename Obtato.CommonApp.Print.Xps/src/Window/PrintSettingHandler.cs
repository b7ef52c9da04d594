/*
 * Holds the individual print-setting controls and wires their events together. LinkControls adds,
 * and ClearLinkControls removes, the same subscriptions under the same null checks. InitControls
 * clears the current pages and preview document, then initialises each present control in a fixed
 * order. CreatePrintPage, hooked to the preview control's CreatePrintPage event, turns the pages
 * in SourcePrintPage into an OutputDocument for the preview. Those pages come from UpdatePreview
 * or, when the target-page control asks, from the CreateSourcePrintPage event. Printing and the
 * IPrintSetting view both go to PrinterControl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Obtato.CommonApp.Print.Log;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.OutputDevice.Xps;

namespace Obtato.CommonApp.Print.Window
{
	/// <summary>
	/// 印刷設定を制御するクラス
	/// </summary>
	public class PrintSettingHandler
	{
		#region Property

		/// <summary>
		/// 印刷設定コントロール
		/// </summary>
		public PrintPrinterControl PrinterControl
		{
			get;
			set;
		}
		/// <summary>
		/// プリンターの印刷枚数を設定するコントロール
		/// </summary>
		public PrintCopyControl CopyControl
		{
			// Assignable from outside but read only inside this class.
			private get;
			set;
		}
		/// <summary>
		/// 帳票・書式を設定するコントロール
		/// </summary>
		public PrintFormControl FormControl
		{
			get;
			set;
		}
		/// <summary>
		/// 印刷位置を微調整するコントロール
		/// </summary>
		public PrintOffsetControl MarginControl
		{
			private get;
			set;
		}
		/// <summary>
		/// プレビューを設定するコントロール
		/// </summary>
		public PrintPreviewControl PreviewControl
		{
			get;
			set;
		}
		/// <summary>
		/// 印刷対象ページを設定するコントロール
		/// </summary>
		public PrintTaishoControl TaishoControl
		{
			get;
			set;
		}

		/// <summary>
		/// 印刷ページ範囲を設定するコントロール
		/// </summary>
		public PrintPageControl PageControl
		{
			get;
			set;
		}

		/// <summary>
		/// セットされているソースページ(上書きはしない)
		/// </summary>
		private IEnumerable<PrintPage> SourcePrintPage { get; set; }

		/// <summary>
		/// 印刷ソースとプレビューの関連を司るクラスのインスタンス
		/// </summary>
		public IPrintTarget PrintTarget
		{
			get;
			set;
		}
		#endregion
		#region Event
		/// <summary>
		/// ソースドキュメントが更新されたら親のイベントを発生させる
		/// </summary>
		public event Func<IEnumerable<PrintPage>> CreateSourcePrintPage;
		/// <summary>
		/// 追加の設定時に使われる
		/// </summary>
		public event Action InitAdditionalSetting;
		#endregion
		#region Constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintSettingHandler()
		{
            // PrintControlBase keeps static state shared by all controls, and it is reset so a new
            // handler starts without values left by an earlier one.
            PrintControlBase.ClearStaticFields();
			InitAdditionalSetting = null;
		}


		#endregion

		#region Method
		/// <summary>
		/// コントロール間のイベント及び関連イベントの解除
		/// </summary>
		/// <param name="updateTaisho">帳票・書式コントロールの対象ページ変更と、印刷対象ページコントロールのページ移動に
		/// 使われる</param>
		public void ClearLinkControls(Action updateTaisho)
		{
			// updateTaisho must be the same or an equal delegate to the one given to LinkControls,
			// or its removal has no effect.
			if (PrinterControl != null)
			{
                if (CopyControl != null)
                {
                    PrinterControl.InitPrintCopy -= CopyControl.InitControl;
                }
                if (MarginControl != null)
                {
                    PrinterControl.InitPrintMargin -= MarginControl.InitControl;
                }
                if (FormControl != null)
                {
                    FormControl.UpdatePrinter -= PrinterControl.UpdatePrinterControl;
                }
                if (PreviewControl != null)
                {
                    PrinterControl.UpdatePreview -= PreviewControl.UpdateControl;
                }
			}
            if (FormControl != null)
            {
                FormControl.UpdateTaisho -= updateTaisho;
            }
            if (TaishoControl != null && PreviewControl != null)
            {
                TaishoControl.UpdatePreview -= UpdateSourceAndControl;
            }
            if (MarginControl != null)
            {
                MarginControl.UpdatePreview -= MarginControl.MarginChange;
            }
            if (PageControl != null && PreviewControl != null)
            {
                PageControl.UpdatePreview -= PreviewControl.UpdateGrayMode;
            }
			if (PreviewControl != null)
			{
				PreviewControl.CreatePrintPage -= CreatePrintPage;
			}
            // With no pages, CreatePrintPage builds nothing until new pages are supplied.
            SourcePrintPage = null;
		}
		/// <summary>
		/// コントロール間のイベント及び関連イベントの追加
		/// </summary>
		/// <param name="updateTaisho">帳票・書式コントロールの対象ページ変更と、印刷対象ページコントロールのページ移動に
		/// 使われる</param>
		public void LinkControls(Action updateTaisho)
		{
			// Calling this twice without ClearLinkControls in between subscribes every handler
			// twice, so each one then runs twice per event.
			if (PrinterControl != null)
			{
				if (CopyControl != null)
				{
					PrinterControl.InitPrintCopy += CopyControl.InitControl;
				}
				if (MarginControl != null)
				{
					PrinterControl.InitPrintMargin += MarginControl.InitControl;
				}
				if (FormControl != null)
				{
					FormControl.UpdatePrinter += PrinterControl.UpdatePrinterControl;
				}
				if (PreviewControl != null)
				{
					PrinterControl.UpdatePreview += PreviewControl.UpdateControl;
				}
			}
			if (FormControl != null)
			{
				FormControl.UpdateTaisho += updateTaisho;
			}
			if (TaishoControl != null && PreviewControl != null)
			{
				TaishoControl.UpdatePreview += UpdateSourceAndControl;
			}
			if (MarginControl != null)
			{
				MarginControl.UpdatePreview += MarginControl.MarginChange;
			}
			if (PageControl != null && PreviewControl != null)
			{
				PageControl.UpdatePreview += PreviewControl.UpdateGrayMode;
			}
			if (PreviewControl != null)
			{
				PreviewControl.CreatePrintPage += CreatePrintPage;
			}
		}
		/// <summary>
		/// 印刷設定コントロールを初期化する
		/// </summary>
		public void InitControls()
		{
			try
			{

                if (FormControl.CurrentWriter != null && FormControl.CurrentWriter.OutputDeviceInfo != null)
                {
                    FormControl.CurrentWriter.OutputDeviceInfo.InternalObject = null;
                }
                // The pages and the viewer's document are both cleared, so the preview stays empty
                // until pages are supplied again.
                SourcePrintPage = null;
				if (PreviewControl != null)
				{
                    PreviewControl.DocumentViewer.Document = null;
				}
				if (PrintTarget != null)
				{
					FormControl.InitialSetting(PrintTarget.Description);
					if (FormControl != null)
					{
						FormControl.InitControl(PrintTarget.ShoshikiList.Keys);
						if (TaishoControl != null)
						{
							// The target-page list uses the entry for the form that
							// FormControl.InitControl has selected, so it must come after that
							// call.
							TaishoControl.SetItem(PrintTarget.ShoshikiList[FormControl.PrintForm].ToList<PrintTaishoItem>());
						}
					}
				}
				else
				{
					if (FormControl != null)
					{
                        // With no print target, the form control is reinitialised from its current
                        // 帳票 name.
                        FormControl.InitialSetting(FormControl.CurrentChohyo);
					}
				}
				if (MarginControl != null)
				{
					MarginControl.InitControl();
				}
				if (PreviewControl != null)
				{
					PreviewControl.UpdateControl();
				}
				if (CopyControl != null)
				{
					CopyControl.InitControl();
				}
                if (PageControl != null)
                {
                    PageControl.InitControl();
                }
				if (InitAdditionalSetting != null)
				{
					InitAdditionalSetting();
				}
			}
			catch (Exception e)
			{
				// Any exception here is logged, and the remaining initialisation steps are
				// skipped.
				Logger.Error("", e);
			}
		}
		/// <summary>
		/// プレビューを更新
		/// </summary>
		/// <param name="page">印刷ページ</param>
		public void UpdatePreview(IEnumerable<PrintPage> page)
		{
			// The pages are stored before the preview refresh, so that refresh can use them.
			SourcePrintPage = page;
			if (PreviewControl != null)
			{
				PreviewControl.UpdateControl();
			}
		}
		/// <summary>
		/// 実際に印刷を行う関数
		/// </summary>
		public void ExecPrint()
		{
			PrinterControl.ExecPrint();
		}

		/// <summary>
		/// 印刷対象のページから作成したドキュメントで、プレビューを更新する
		/// </summary>
		private void CreatePrintPage()
        {
				try
				{
					if (SourcePrintPage != null)
					{
						/*
						 * レイアウトが#付である場合、'#'が後の文字列は除く
						 */
						string layoutName = FormControl.CurrentChohyo;
						// Text from the first '#' onward is dropped. Example: "Layout#2" has '#'
						// at 6, giving "Layout". A '#' at position 0 is kept, since the test needs
						// an index above 0.
						if (FormControl.CurrentChohyo.IndexOf('#') > 0)
						{
							layoutName = FormControl.CurrentChohyo.Remove(FormControl.CurrentChohyo.IndexOf('#'));
						}
						OutputDocument doc = PrinterUtility.CreateOutputDocument(SourcePrintPage, layoutName);
                        // When no document is produced, the preview keeps its previous document.
                        if (doc != null)
                        {
                            doc.Invalid();
                            PreviewControl.CurrentDocument = doc;
                            MarginControl.MarginChange();
                        }
					}
				}
				catch (Exception err)
				{
					// Failures while building the document, including from the margin control, are
					// logged and not rethrown.
					Logger.Error("", err);
				}
		}

		/// <summary>
		/// ソースドキュメントと、プレビューを更新する
		/// </summary>
		private void UpdateSourceAndControl()
		{
			if (CreateSourcePrintPage != null)
			{
				// If several handlers are subscribed, the last handler's return value is the one
				// kept.
				SourcePrintPage = CreateSourcePrintPage();
			}
			// The preview refreshes even when no source handler is subscribed, using the pages
			// already stored.
			if (PreviewControl != null)
			{
				PreviewControl.UpdateControl();
			}
		}
		#endregion
        /// <summary>
        /// 印刷設定を返す
        /// 拡張メソッド用IF
        /// </summary>
        public IPrintSetting PrintSetting { get { return this.PrinterControl; } }
	}
}
