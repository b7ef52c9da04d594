/*
 * Drives the dialog in which the user picks one of up to two fiscal years, then a month up to
 * which input is restricted. The constructor builds an AuditPeriodModel per year from the response
 * and preselects the year whose span contains BanDealingMaxDate. Selecting a year sets
 * SelectedPageIndex and keeps FirstCheckDisp and SecondCheckDisp from being true together. Month
 * clicks are routed by SelectedPageIndex to that year's model, which re-marks its months and moves
 * NewLimitTerm. The start command is enabled only once a year is chosen and has at least one
 * marked month, and executing it sets CloseWindow.
 */
using System;
using System.Linq;
using System.Windows;
using Obtato.Drive.OLRenkei.Interface.DTO;
using Obtato.MessageCenter.Client.Properties;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData.AuditPeriodDialog
{
  /// <summary>
  ///  チェック期間ヘッダインターフェース
  /// </summary>
  public class DialogAuditPeriodWindowViewModel : ViewModelBase
  {
    #region CONSTRUCTApp

    /// <summary>
    /// 初期化
    /// </summary>
    public DialogAuditPeriodWindowViewModel(OlResponsePeriod paramResData)
    {
      // -1 means no tab is selected. It is assigned to the field directly, so no PropertyChanged
      // is raised.
      selectedPageIndex = -1;

      this.SelectFirstCommand = new DelegateCommand<object>(SelectFirstCommandExecute);
      this.SelectSecondCommand = new DelegateCommand<object>(SelectSecondCommandExecute);
      this.StartAuditCommand = new DelegateCommand<object>(StartAuditCommandExecute, CanStartAuditCommandExecute);
      // Month clicks are allowed only after a year has been selected.
      this.AuditPeriodMonthCommand = new DelegateCommand<object>(AuditPeriodMonthCommandExecute, (o) => FirstCheckDisp || SecondCheckDisp);

      this.HeaderTitle = defaultCaption;
      this.FirstCheckDisp = false;
      this.SecondCheckDisp = false;

      this.IsFirstAuditVisible = false;
      this.IsSecondtAuditVisible = false;

      // With no response, both years stay hidden, nothing is selected, and
      // CanStartAuditCommandExecute returns false.
      if (paramResData == null)
      {
        return;
      }

      // Years[0] becomes the first tab, and its DispayName becomes the caption.
      if (paramResData.Years.Count > 0)
      {
        this.FirstAuditPeriodYear = new AuditPeriodModel(paramResData.BanDealingMaxDate, paramResData.Years[0]);
        this.IsFirstAuditVisible = true;
        this.FirstAuditCaption = paramResData.Years[0].DispayName;

        // If both years pass CheckFiscalYear, the second selection below runs later and wins,
        // clearing FirstCheckDisp.
        if (CheckFiscalYear(paramResData, 0))
        {
          // 1項目目が最新の会計年度だった場合初期表示にしておく
          SelectFirstCommandExecute(null);
        }
      }

      // Only the first two years are ever shown; any later entries in Years are ignored.
      if (paramResData.Years.Count > 1)
      {
        this.SecondAuditPeriodYear = new AuditPeriodModel(paramResData.BanDealingMaxDate, paramResData.Years[1]);
        this.IsSecondtAuditVisible = true;
        this.SecondAuditCaption = paramResData.Years[1].DispayName;

        if (CheckFiscalYear(paramResData, 1))
        {
          // 2項目目が最新の会計年度だった場合初期表示にしておく
          SelectSecondCommandExecute(null);
        }
      }
    }
    #endregion

    /// <summary>
    /// The header shows this until a year is chosen; the select handlers replace it with
    /// checkSpanCaption.
    /// </summary>
    private static readonly string defaultCaption = "期間を選択してください";
    private static readonly string checkSpanCaption = "チェック期間を選択してください";

    /// <summary>
    /// チェック期間時の表示
    /// </summary>
    private static readonly string auditCaption = "チェックの仕訳が間違って変更されることを防ぐため、弥生会計オンラインでの仕訳の入力制限期間を指定します。決算を行う場合は、年度末月を選択してください";

    #region CommonApp

    /// <summary>
    /// ヘッダータイトル設定の変更通知
    /// </summary>
    private string headerTitle;
    public string HeaderTitle
    {
      get
      {
        return this.headerTitle;
      }
      set
      {
        if (this.headerTitle != value)
        {
          this.headerTitle = value;
          this.OnPropertyChanged(() => this.HeaderTitle);
        }
      }
    }

    /// <summary>
    /// 選択したタブのページ番号設定の変更通知
    /// </summary>
    private int selectedPageIndex;
    /// <summary>
    /// 0 routes month clicks and the start check to the first year. Any other value, including the
    /// initial -1, routes to the second year.
    /// </summary>
    public int SelectedPageIndex
    {
      get
      {
        return this.selectedPageIndex;
      }
      set
      {
        if (this.selectedPageIndex != value)
        {
          this.selectedPageIndex = value;
          this.OnPropertyChanged(() => this.SelectedPageIndex);
        }
      }
    }
    #endregion
    #region 会計年ごとの 入力制限期間
    /// <summary>
    /// 会計年ごとの 入力制限期間
    /// </summary>
    private AuditPeriodModel firstAuditPeriodYear;
    /// <summary>
    /// Stays null when the response holds no years. The select, month-click and start-check
    /// handlers read it.
    /// </summary>
    public AuditPeriodModel FirstAuditPeriodYear
    {
      get
      {
        return this.firstAuditPeriodYear;
      }
      set
      {
        if (this.firstAuditPeriodYear != value)
        {
          this.firstAuditPeriodYear = value;
          this.OnPropertyChanged(() => this.FirstAuditPeriodYear);
        }
      }
    }
    /// <summary>
    /// 会計年ごとの 入力制限期間
    /// </summary>
    private AuditPeriodModel secondAuditPeriodYear;
    public AuditPeriodModel SecondAuditPeriodYear
    {
      get
      {
        return this.secondAuditPeriodYear;
      }
      set
      {
        if (this.secondAuditPeriodYear != value)
        {
          this.secondAuditPeriodYear = value;
          this.OnPropertyChanged(() => this.SecondAuditPeriodYear);
        }
      }
    }
    #endregion

    /// <summary>
    /// 1項目(会計年ごとの 入力制限期間)の表示制御
    /// </summary>
    private bool isFirstAuditVisible;
    public bool IsFirstAuditVisible
    {
      get
      {
        return this.isFirstAuditVisible;
      }
      set
      {
        if (this.isFirstAuditVisible != value)
        {
          this.isFirstAuditVisible = value;
          this.OnPropertyChanged(() => this.IsFirstAuditVisible);
        }
      }
    }

    /// <summary>
    /// 2項目(会計年ごとの 入力制限期間)の表示制御
    /// </summary>
    private bool isSecondAuditVisible;
    public bool IsSecondtAuditVisible
    {
      get
      {
        return this.isSecondAuditVisible;
      }
      set
      {
        if (this.isSecondAuditVisible != value)
        {
          this.isSecondAuditVisible = value;
          this.OnPropertyChanged(() => this.IsSecondtAuditVisible);
        }
      }
    }

    /// <summary>
    /// 1項目(会計年ごとの 入力制限期間)の会計年の名称
    /// </summary>
    private string firstAuditCaption;
    public string FirstAuditCaption
    {
      get
      {
        return this.firstAuditCaption;
      }
      set
      {
        if (this.firstAuditCaption != value)
        {
          this.firstAuditCaption = value;
          this.OnPropertyChanged(() => this.FirstAuditCaption);
        }
      }
    }

    /// <summary>
    /// 2項目(会計年ごとの 入力制限期間)の会計年の名称
    /// </summary>
    private string secondAuditCaption;
    public string SecondAuditCaption
    {
      get
      {
        return this.secondAuditCaption;
      }
      set
      {
        if (this.secondAuditCaption != value)
        {
          this.secondAuditCaption = value;
          this.OnPropertyChanged(() => this.SecondAuditCaption);
        }
      }
    }

    /// <summary>
    /// 1項目(会計年ごとの入力制限期間)のチェック画像を表示するか
    /// </summary>
    private bool firstCheckDisp;
    /// <summary>
    /// Each select handler clears the other year's flag before setting its own, so this and
    /// SecondCheckDisp are not true at the same time.
    /// </summary>
    public bool FirstCheckDisp
    {
      get
      {
        return firstCheckDisp;
      }
      set
      {
        if (firstCheckDisp != value)
        {
          firstCheckDisp = value;
          this.OnPropertyChanged(() => FirstCheckDisp);
        }
      }
    }

    /// <summary>
    /// 2項目(会計年ごとの入力制限期間)のチェック画像を表示するか
    /// </summary>
    private bool secondCheckDisp;
    public bool SecondCheckDisp
    {
      get
      {
        return secondCheckDisp;
      }
      set
      {
        if (secondCheckDisp != value)
        {
          secondCheckDisp = value;
          this.OnPropertyChanged(() => SecondCheckDisp);
        }
      }
    }

    #region コマンドプロパティ
    /// <summary>
    /// 1項目会計年決算クリック時のコマンド
    /// </summary>
    public DelegateCommand<object> SelectFirstCommand { get; private set; }

    /// <summary>
    /// 2項目会計年決算クリック時のコマンド
    /// </summary>
    public DelegateCommand<object> SelectSecondCommand { get; private set; }

    /// <summary>
    /// 会計年ごと 入力制限月度クリック時のコマンド
    /// </summary>
    public DelegateCommand<object> AuditPeriodMonthCommand { get; private set; }

    /// <summary>
    /// チェック開始クリック時のコマンド
    /// </summary>
    public DelegateCommand<object> StartAuditCommand { get; private set; }

    #endregion
    #region
    /// <summary>
    /// チェック開始可能か
    /// </summary>
    private bool CanStartAuditCommandExecute(object arg)
    {
      // With no year selected there is nothing to start.
      if (!(this.FirstCheckDisp || this.SecondCheckDisp))
      {
        return false;
      }
      // The selected tab picks the year, and that year needs at least one marked month.
      if (this.SelectedPageIndex == 0)
      {
        return this.FirstAuditPeriodYear.Months.Any(m => m.IsAudit);
      }
      else
      {
        return this.SecondAuditPeriodYear.Months.Any(m => m.IsAudit);
      }
    }

    /// <summary>
    /// チェック開始クリック
    /// </summary>
    private void StartAuditCommandExecute(object obj)
    {
      // Sets only the inherited CloseWindow flag. The chosen limit stays in the selected year's
      // NewLimitTerm.
      this.CloseWindow = true;
    }
    #endregion

    /// <summary>
    /// 1項目会計年決算クリック
    /// </summary>
    private void SelectFirstCommandExecute(object obj)
    {
      // SelectedPageIndex is set first, so month clicks and CanStartAuditCommandExecute work on
      // this tab.
      this.SelectedPageIndex = 0;
      this.HeaderTitle = checkSpanCaption;
      // If FirstAuditPeriodYear is null, the page index and header still change and the other flag
      // is cleared, but FirstCheckDisp is not set.
      this.SecondCheckDisp = false;
      if (this.FirstAuditPeriodYear != null)
      {
        this.FirstAuditPeriodYear.CautionSentence = auditCaption;
        this.FirstCheckDisp = true;
      }
    }

    /// <summary>
    /// 2項目会計年決算クリック
    /// </summary>
    private void SelectSecondCommandExecute(object obj)
    {
      // Mirrors SelectFirstCommandExecute for the second year.
      this.SelectedPageIndex = 1;
      this.HeaderTitle = checkSpanCaption;
      this.FirstCheckDisp = false;
      if (this.SecondAuditPeriodYear != null)
      {
        this.SecondAuditPeriodYear.CautionSentence = auditCaption;
        this.SecondCheckDisp = true;
      }
    }

    /// <summary>
    /// 入力制限月度クリック
    /// </summary>
    /// <param name="obj">クリックされた月</param>
    private void AuditPeriodMonthCommandExecute(object obj)
    {
      AuditPeriodMonthsModel target = null;
      if (this.SelectedPageIndex == 0)
      {
        // obj must be a boxed int, otherwise the cast throws InvalidCastException. SingleOrDefault
        // throws InvalidOperationException if two months share a Month number, and returns null
        // when none matches, in which case the click is ignored.
        target = this.FirstAuditPeriodYear.Months.Where(t => t.Month == (int)obj).SingleOrDefault();
        if (target == null)
        {
          return;
        }
        foreach (var month in this.FirstAuditPeriodYear.Months)
        {
          // Re-marks the year as a prefix. Example: clicking the month at Index 5 sets Index 0 to
          // 5 to true and 6 to 11 to false.
          month.IsAudit = month.Index <= target.Index;
        }
        // Runs after the marking loop. It moves NewLimitTerm to the clicked month's EndDate and
        // leaves NowLimitTerm unchanged.
        this.FirstAuditPeriodYear.UpdateNewAuditPeriod(target);
        return;
      }

      // Any page index other than 0 uses the second year, with the same lookup and marking.
      target = this.SecondAuditPeriodYear.Months.Where(t => t.Month == (int)obj).SingleOrDefault();
      if (target == null)
      {
        return;
      }
      foreach (var month in this.SecondAuditPeriodYear.Months)
      {
        month.IsAudit = month.Index <= target.Index;
      }
      this.SecondAuditPeriodYear.UpdateNewAuditPeriod(target);
    }

    /// <summary>
    /// 指定した会計年度の期間内に入力制限の最大日があるか
    /// </summary>
    /// <returns></returns>
    private bool CheckFiscalYear(OlResponsePeriod paramResData, int index)
    {
      // A missing response, an unset BanDealingMaxDate or an out-of-range index all give false, so
      // that year is not preselected.
      if (paramResData == null || paramResData.BanDealingMaxDate == DateTime.MinValue || index < 0 || index >= paramResData.Years.Count)
      {
        return false;
      }

      // The year ends at the EndDate of its month with the highest MonthIndex. First throws
      // InvalidOperationException if the year has no months.
      DateTime nowFiscalYearEndDate = paramResData.Years[index].Months
                                              .OrderByDescending(o => o.MonthIndex).First().EndDate;
      // Takes the year as the twelve months ending on that date. Example: an end of 31 March gives
      // a start of 1 April one year earlier, and both bounds are inclusive in the test below.
      DateTime nowFiscalYearStartDate = nowFiscalYearEndDate.AddYears(-1).AddDays(1);

      // もっとも新しい会計期間内にBanDealingMaxDateが存在するならチェック
      if (paramResData.BanDealingMaxDate >= nowFiscalYearStartDate && paramResData.BanDealingMaxDate <= nowFiscalYearEndDate)
      {
        return true;
      }

      return false;
    }
  }
}
