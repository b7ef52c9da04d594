/*
 * Print settings panel whose HikaeCheck box adds or removes a HikaeMark layer on every page of the
 * current document. Checking or unchecking publishes PrintHikaeChangedEvent, has the parent view
 * update the target with StopUpdate held until its callback runs, and queues the mark redraw on
 * the dispatcher. _IsHikaeCheck_Changed gates that handler so code-driven unchecking skips all of
 * it. The handler relies on _pView, which only the three-argument constructor sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using System.Windows.Media;

namespace Obtato.Kaikei.Shotoku.UIModules.Print.View
{
  /// <summary>
  /// InsatsuSetteiControl.xaml の相互作用ロジック
  /// </summary>
  public partial class InsatsuSetteiControl : PrintControlBase
  {
    #region 変数
    private const string COVER_NAME = "Cover";
    private PrintView _pView;
    private PrintSettingHandler _handler;
    /// <summary>
    /// While false, HikaeCheck_Changed does nothing; it is lowered around code-driven resets of the
    /// check box.
    /// </summary>
    private bool _IsHikaeCheck_Changed;
    /// <summary>
    /// Initialize fills this only when empty; SetPrintForm always overwrites it.
    /// </summary>
    private string _strPrintForm;
    #endregion

    #region メソッド

    public InsatsuSetteiControl()
    {
      this.InitializeComponent();
    }

    public InsatsuSetteiControl(IPrintControlContext context, PrintView pearentView, PrintSettingHandler handler)
      : base(context)
    {
      this.InitializeComponent();
      this._pView = pearentView;
      this._handler = handler;
      this._strPrintForm = "";
    }
    #endregion

    public void Initialize()
    {
      if (string.IsNullOrEmpty(_strPrintForm))
        _strPrintForm = base.CurrentForm;

      // The flag is raised after the reset, so on the first call, while it is still false from
      // construction, this unchecking publishes nothing.
      HikaeCheck.IsChecked = false;
      _IsHikaeCheck_Changed = true;
    }

    public void SetPrintForm()
    {
      _strPrintForm = base.CurrentForm;
    }
    
		/// <summary>
    /// UI参照元で設定した値をプレビューへ反映する
    /// </summary>
    public void Update()
    {
      // Reapplies the mark from the current check state without asking the parent view to update
      // the target.
      this.SetWarterMark(false);
    }

		private void HikaeCheck_Changed(object sender, RoutedEventArgs e)
		{
			if (_IsHikaeCheck_Changed)
			{
				_pView.Presenter.EventAggregator.GetEvent<PrintHikaeChangedEvent>().Publish(HikaeCheck.IsChecked == true);
				SetWarterMark(true);
        _pView.PreviewControl.UpdateControl();
			}
		}

		/// <summary>
		/// 控えマークの線を書く
		/// </summary>
		internal void SetWarterMark(bool updateTaisho)
		{
			if (updateTaisho)
			{
        // 対象の更新中は更新を止める
        this.StopUpdate = true;
				// StopUpdate is lowered only when the parent view calls back after updating.
				_pView.UpdateTaisho(() =>
				{
          this.StopUpdate = false;
				});
			}
			
			Action ApplyMark = null;
			// ApplyMark refers to itself so it can queue itself again at ApplicationIdle while no
			// document exists, repeating until one does.
			ApplyMark = () =>
			{
        if (this.CurrentDocument == null)
        {
          this.Dispatcher.BeginInvoke(ApplyMark, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
          return;
        }
				for (int i = 0; i < this.CurrentDocument.MaxPageNo; i++)
				{
					DocumentPage page = this.CurrentDocument.GetPaginatorSource().DocumentPaginator.GetPage(i);
					// Adds the layer when checked and removes it otherwise, for every page from 0
					// to MaxPageNo - 1.
					this.SetWarterMark(page.Visual as FixedPage, this.HikaeCheck.IsChecked.GetValueOrDefault());
				}
			};
			this.Dispatcher.BeginInvoke(ApplyMark, System.Windows.Threading.DispatcherPriority.Background);
		}

		#region 外部印刷のパッチ（控えチェック同時使用禁止をコードで処理する）
		internal void 控用印刷_提出用文言を隠す(bool hidden, PrintSettingHandler handler)
		{
			// Unchecks the box with the handler silenced, so nothing is published and no page is
			// redrawn.
			_IsHikaeCheck_Changed = false;
			HikaeCheck.IsChecked = false;
			_IsHikaeCheck_Changed = true;
		}
		#endregion

		#region 控えマークの線を書くやつ
		private void SetWarterMark(FixedPage page, bool add)
		{
			// Converts millimetres to pixels at the given dpi; 10 mm at 96 dpi gives 10 / 2.54 *
			// 96 / 10 ≈ 37.8.
			Func<double, double, double> ConvertToPrintUnit = (_mm, _dpi) =>
			{
				// 1inch= 96 pixel
				// 1inch= 25.4mm
				return _mm / 2.54 * _dpi / 10;
			};
			if (page != null)
			{
        if (!add)
        {
          // The layer is found by the name given when it was added, so both names must match.
          var warterMarkLayer = LogicalTreeHelper.FindLogicalNode(page, "SHINKOKU_WARTERMARK_LAYER_NAME") as UIElement;
          if (warterMarkLayer != null)
            page.Children.Remove(warterMarkLayer);
        }
        else
        {
          // Adds a layer only if the page has none, so repeated calls do not stack marks.
          if (LogicalTreeHelper.FindLogicalNode(page, "SHINKOKU_WARTERMARK_LAYER_NAME") is UIElement == false)
          {
            // 参照してくる名前と必ず一緒にしてください。
            View.HikaeMark hikaeMarkLayer = new HikaeMark() { Name = "SHINKOKU_WARTERMARK_LAYER_NAME" };
            // Offsets the layer by the current left and top margins, converted from millimetres to
            // pixels.
            hikaeMarkLayer.SetValue(FixedPage.LeftProperty, ConvertToPrintUnit(this.CurrentLeftMargin, 96));
            hikaeMarkLayer.SetValue(FixedPage.TopProperty, ConvertToPrintUnit(this.CurrentUpperMargin, 96));
						// Pages that allow an alpha layer get the mark on top at 0.4 opacity in
						// gray; other pages get it inserted behind all existing children in light
						// gray.
						if (PrintPage.GetCanAddAlphaLayer(page))
						{
							page.Children.Add(hikaeMarkLayer);
							hikaeMarkLayer.Opacity = 0.4;
							hikaeMarkLayer.MARK.Fill = Brushes.Gray;
						}
						else
						{
							page.Children.Insert(0, hikaeMarkLayer);
							hikaeMarkLayer.MARK.Fill = Brushes.LightGray;
						}
          }
        }
			}
		}
		#endregion
	}
}
