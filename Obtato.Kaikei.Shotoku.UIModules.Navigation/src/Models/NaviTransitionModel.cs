/*
 * View model for a navigation pane that expands, collapses and can widen to show a content board,
 * with content chosen per form flow. The constructor builds the step-number table, shows the
 * launcher content, then subscribes to aggregated events that route into the same commands the
 * view binds to. Width changes are not applied here; each one is published as a
 * NaviViewModeChangedEvent, while _isAnimation, fed by NaviAnimationEvent, blocks most commands
 * during a running animation. ChangeContent remaps step numbers from the shell's load category,
 * sets title, comment and help id, activates the matching view in NaviContentRegion, then
 * deactivates the content board through the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View;
using ToolKit = Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Models
{
	/// <summary>
	/// Widths 350 and 22 recur below as thresholds compared against View.ActualWidth; members
	/// reading View or ActualWidth need View to be assigned first.
	/// </summary>
	public class NaviTransitionModel : NaviModelBase
	{
		public NaviTransitionModel(IUnityContainer container, IEventAggregator eventAggregator, IRegionManager regionManager)
		{
			_container = container;
			_eventAggregator = eventAggregator;
			_regionManager = regionManager;
			
			// Each command takes a string; the expand and collapse handlers treat it as the name
			// of the triggering control, and "Button" selects the animated path.
			this.ExpandNaviCommand = new DelegateCommand<string>(this.ExpandNavi);
			this.CollapseNaviCommand = new DelegateCommand<string>(this.CollapseNavi);
			this.ChangeNaviStateCommand = new DelegateCommand<string>(this.ChangeNaviState);
			this.ChangeContentCommand = new DelegateCommand<string>(this.ChangeContent);
			this.OpenContentBordCommand = new DelegateCommand<string>(this.OpentContentBord);
			this.CloseContentBordCommand = new DelegateCommand<string>(this.CloseContentBord);
			this.ShowHelpCommand = new DelegateCommand<string>(p => this.ShowHelp());
			this.DeactivateContentBoardCommand = new DelegateCommand<string>(this.DeactivateContentBoard);
			this.ToggleContentBoardCommand = new DelegateCommand<string>(this.ToggleContentBoard);
			this.ShowRequestNavigateUriCommand = new DelegateCommand<string>(ShowRequestNavigateUri);

			// The table must exist before ChangeContent, because ChangeContent calls RemapKouban.
			InitializeKouban();

			// Runs before View is usually set, so the dispatcher step at the end of ChangeContent
			// is skipped. Activation does nothing if NaviContentRegion is not yet registered.
			ChangeContent("NaviLauncher");

			// Events from other modules go through CanExecute and Execute, so they follow the same
			// guards as bound commands.
			_eventAggregator.GetEvent<ChangeNaviStateEvent>().Subscribe(p =>
			{
				if (ChangeNaviStateCommand.CanExecute(p)) ChangeNaviStateCommand.Execute(p);
			});
			_eventAggregator.GetEvent<ChangeNaviContentEvent>().Subscribe(p =>
			{
				if (ChangeContentCommand.CanExecute(p)) ChangeContentCommand.Execute(p);
			});
			_eventAggregator.GetEvent<CloseContentBordEvent>().Subscribe(p =>
			{
				if (CloseContentBordCommand.CanExecute(p)) CloseContentBordCommand.Execute(p);
			});
			_eventAggregator.GetEvent<NaviAnimationEvent>().Subscribe(p =>
			{
				// The only place _isAnimation changes; while true, expand, collapse and
				// content-board commands return immediately.
				_isAnimation = p;
			});

			this.IsSetHighlight	 = false;
		}


		/// <summary>
		/// Each array holds seven step numbers in a fixed order: before-settlement, BFudosan,
		/// WFudosan, BIppan, WIppan, BNogyo, KakuteiB; 0 marks a form not in that combination. Keys
		/// are single flags or OR-ed pairs, so only these eight combinations are recognized.
		/// </summary>
		private void InitializeKouban()
		{
			_koubanDictionary = new Dictionary<BOOT_MODULE, int[]>();
			_koubanDictionary.Add(BOOT_MODULE.B_IPPAN, new int[] { 1, 0, 0, 2, 0, 0, 3 });
			_koubanDictionary.Add(BOOT_MODULE.B_NOGYO, new int[] { 1, 0, 0, 0, 0, 2, 3 });
			_koubanDictionary.Add(BOOT_MODULE.B_FUDOSAN, new int[] { 1, 2, 0, 0, 0, 0, 3 });
			_koubanDictionary.Add(BOOT_MODULE.B_FUDOSAN | BOOT_MODULE.B_IPPAN, new int[] { 1, 2, 0, 3, 0, 0, 4 });
			_koubanDictionary.Add(BOOT_MODULE.B_FUDOSAN | BOOT_MODULE.B_NOGYO, new int[] { 1, 2, 0, 0, 0, 3, 4 });
			_koubanDictionary.Add(BOOT_MODULE.W_IPPAN, new int[] { 1, 0, 0, 0, 2, 0, 3 });
			_koubanDictionary.Add(BOOT_MODULE.W_FUDOSAN, new int[] { 1, 0, 2, 0, 0, 0, 3 });
			_koubanDictionary.Add(BOOT_MODULE.W_IPPAN | BOOT_MODULE.W_FUDOSAN, new int[] { 1, 0, 2, 0, 3, 0, 4 });
		}

		private void RemapKouban()
		{
			// Masking with BOOT_MODULE.ALL drops any bits outside the recognized set before the
			// lookup.
			var loadModel = _container.Resolve<IShellLoadModel>();
			var loadSection = loadModel.ロード区分 & BOOT_MODULE.ALL;

			try
			{
				// An unlisted combination throws KeyNotFoundException, which the empty catch
				// swallows, leaving the previous numbers in place (0 on first call). Example:
				// B_FUDOSAN | B_IPPAN gives {1,2,0,3,0,0,4}, so BFudosanKouban = 2, BIppanKouban =
				// 3, KakuteiBKouban = 4.
				var kouban = _koubanDictionary[loadSection];
				if (kouban != null)
				{
					_BeforeKessanKouban = kouban[0];
					this.BFudosanKouban = kouban[1];
					this.WFudosanKouban = kouban[2];
					this.BIppanKouban = kouban[3];
					this.WIppanKouban = kouban[4];
					this.BNogyoKouban = kouban[5];
					this.KakuteiBKouban = kouban[6];
				}
			}
			catch
			{

			}
		}

		#region フィールド

		bool _isAnimation;

		IUnityContainer _container;

		int _BeforeKessanKouban;
		int _BFudosanKouban;
		int _WFudosanKouban;
		int _BIppanKouban;
		int _WIppanKouban;
		int _BNogyoKouban;
		int _KakuteiBKouban;

		Dictionary<BOOT_MODULE, int[]> _koubanDictionary;

		IEventAggregator _eventAggregator;
		IRegionManager _regionManager;

		#endregion

		#region 公開プロパティ

		public INaviView View { get; set; }

		/// <summary>
		/// Records the string passed to the last expand or collapse call that was not blocked by
		/// _isAnimation.
		/// </summary>
		public string LatestNaviStateChangingTriggerControlClassName { get; private set; }

		private bool _isExpanded = true;
		public bool IsExpanded
		{
			get
			{
				return _isExpanded;
			}
			private set
			{
				_isExpanded = value;
				// IsCollapsed is derived, so it is notified together with IsExpanded.
				OnPropertyChanged("IsExpanded");
				OnPropertyChanged("IsCollapsed");
			}
		}

		public bool IsCollapsed
		{
			get
			{
				return !this.IsExpanded;
			}
		}

		bool _isVisibleReturnLauncher = false;
		public bool IsVisibleReturnLauncher
		{
			get
			{
				return _isVisibleReturnLauncher;
			}
			set
			{
				if (_isVisibleReturnLauncher == value) return;

				_isVisibleReturnLauncher = value;
				OnPropertyChanged("IsVisibleReturnLauncher");
			}
		}

		private string _contentComment = string.Empty;
		public string ContentComment
		{
			get
			{
				return _contentComment;
			}
			set
			{
				if (_contentComment == value) return;

				_contentComment = value;
				OnPropertyChanged("ContentComment");
				// The two visibility properties derive from the comment text and are re-notified
				// with it.
				OnPropertyChanged("IsVisibleContentComment");
				OnPropertyChanged("IsNotVisibleContentComment");
			}
		}

		private string _contentTitle = string.Empty;
		public string ContentTitle
		{
			get
			{
				return _contentTitle;
			}
			set
			{
				if (_contentTitle == value) return;

				_contentTitle = value;
				OnPropertyChanged("ContentTitle");
			}
		}

		int _contentNumber;
		public int ContentNumber
		{
			get
			{
				return _contentNumber;
			}
			set
			{
				if (_contentNumber == value) return;

				_contentNumber = value;
				OnPropertyChanged("ContentNumber");
			}
		}

		string _helpId = string.Empty;
		public string HelpId
		{
			get
			{
				return _helpId;
			}
			set
			{
				if (_helpId == value) return;

				_helpId = value;
				OnPropertyChanged("HelpId");
			}
		}

		bool _isContentBoardVisible;
		public bool IsContentBoardVisible
		{
			get
			{
				return _isContentBoardVisible;
			}
			private set
			{
				_isContentBoardVisible = value;
				OnPropertyChanged("IsContentBoardVisible");
			}
		}

		bool _isNaviBoardVisible;
		public bool IsNaviBoardVisible
		{
			get
			{
				return _isNaviBoardVisible;
			}
			private set
			{
				_isNaviBoardVisible = value;
				OnPropertyChanged("IsNaviBoardVisible");
			}
		}

		public double ContentBoardOpenedNaviWidth
		{
			get
			{
				// Depends on the view's content-board width; for example, a content width of 400
				// gives 750.
				return 350.0 + View.ContentBoardContentWidth;
			}
		}

		public bool IsVisibleContentComment
		{
			get
			{
				return !string.IsNullOrEmpty(this.ContentComment);
			}
		}

		public bool IsNotVisibleContentComment
		{
			get
			{
				return !this.IsVisibleContentComment;
			}
		}

		/// <summary>
		/// Set to true by ChangeContent; nothing in this class sets it back.
		/// </summary>
		public bool IsNaviChanging { get; set; }

		public DelegateCommand<string> ExpandNaviCommand { get; private set; }
		public DelegateCommand<string> CollapseNaviCommand { get; private set; }
		public DelegateCommand<string> ChangeNaviStateCommand { get; private set; }
		public DelegateCommand<string> OpenContentBordCommand { get; private set; }
		public DelegateCommand<string> CloseContentBordCommand { get; private set; }
		public DelegateCommand<string> ChangeContentCommand { get; private set; }
		public DelegateCommand<string> ShowHelpCommand { get; private set; }
		public DelegateCommand<string> DeactivateContentBoardCommand { get; private set; }
		public DelegateCommand<string> ToggleContentBoardCommand { get; private set; }
		public DelegateCommand<string> ShowRequestNavigateUriCommand { get; private set; }

		public int BeforeKessanKouban
		{
			get
			{
				return this._BeforeKessanKouban;
			}
		}

		public int BFudosanKouban
		{
			get
			{
				return this._BFudosanKouban;
			}
			set
			{
				if (_BFudosanKouban == value) return;

				this._BFudosanKouban = value;
				OnPropertyChanged("BFudosanKouban");
			}
		}
		public int WFudosanKouban
		{
			get
			{
				return this._WFudosanKouban;
			}
			set
			{
				if (_WFudosanKouban == value) return;

				this._WFudosanKouban = value;
				OnPropertyChanged("WFudosanKouban");
			}
		}
		public int BIppanKouban
		{
			get
			{
				return this._BIppanKouban;
			}
			set
			{
				if (_BIppanKouban == value) return;

				this._BIppanKouban = value;
				OnPropertyChanged("BIppanKouban");
			}
		}
		public int WIppanKouban
		{
			get
			{
				return this._WIppanKouban;
			}
			set
			{
				if (_WIppanKouban == value) return;

				this._WIppanKouban = value;
				OnPropertyChanged("WIppanKouban");
			}
		}
		public int BNogyoKouban
		{
			get
			{
				return this._BNogyoKouban;
			}
			set
			{
				if (_BNogyoKouban == value) return;

				this._BNogyoKouban = value;
				OnPropertyChanged("BNogyoKouban");
			}
		}
		public int KakuteiBKouban
		{
			get
			{
				return this._KakuteiBKouban;
			}
			set
			{
				if (_KakuteiBKouban == value) return;

				this._KakuteiBKouban = value;
				OnPropertyChanged("KakuteiBKouban");
			}
		}
		#endregion

		#region publicsメソッド

		public bool IsSetHighlight { get; set; }
		/// <summary>
		/// IsEffect is true only for the first call that reaches a subscriber after IsSetHighlight
		/// was cleared; later calls pass false. With no subscriber nothing happens and
		/// IsSetHighlight keeps its value.
		/// </summary>
		public void SetStepHighlight(StepHighlightSetEventArgs e)
		{
			if (this.StepHighlightSet != null)
			{
                
                e.IsEffect = !this.IsSetHighlight;
				this.StepHighlightSet(this, e);
                this.IsSetHighlight = true;
            }
		}

		public event EventHandler<StepHighlightSetEventArgs> StepHighlightSet;
		public event EventHandler NaviReloadStart;
		public event EventHandler NaviReloadFinished;

		public void NotifyNaviReloadStart()
		{
			if (this.NaviReloadStart != null)
			{
			    this.NaviReloadStart(this, EventArgs.Empty);
			}
		}

		public void NotifyNaviReloadFinished()
		{
			if (this.NaviReloadFinished != null)
			{
			    this.NaviReloadFinished(this, EventArgs.Empty);
			}
		}

		public void ShowHelp()
		{

			// HelpId holds a number written by ChangeContent; int.Parse throws on an empty or
			// non-numeric value or one outside the int range.
			var helpId = (ToolKit.HelpTopicID)int.Parse(this.HelpId);
			ToolKit.HelpManager.Instance.ShowHelp(helpId);

			// ヘルプ操作ログを出力する
			int helpOpeLogId = 0;
			if (helpId == ToolKit.HelpTopicID.NONE)
			{
				// A NONE topic logs under a fixed operation-log id instead of asking OpeLogHelp.
				helpOpeLogId = (int)OperationLogId.マスタ設定_ナビ割当一覧_ヘルプ;
			}
			else
			{
				helpOpeLogId = new OpeLogHelp().GetOpeLogId((ToolKit.HelpTopicID)int.Parse(this.HelpId));
			}

			// An id of 0 means no log entry is published.
			if (helpOpeLogId != 0)
			{
				var triggerEvent = new WriteOperationLogEventArg();
				triggerEvent.Type = OperationLogType.Help;
				triggerEvent.Id = helpOpeLogId;
				_eventAggregator.GetEvent<WriteOperationLogEvent>().Publish(triggerEvent);
			}
		}
		#endregion

		#region プライベートメソッド

		/// <summary>
		/// The expanded flag is set at once, before any animation, unlike the animated collapse
		/// path.
		/// </summary>
		private void ExpandNavi(string triggerControlClassName)
		{
			if (_isAnimation) return;

			this.LatestNaviStateChangingTriggerControlClassName = triggerControlClassName;

			this.IsExpanded = true;

			double targetWidth;
			if (this.IsContentBoardVisible)
			{
				targetWidth = this.ContentBoardOpenedNaviWidth;
			}
			else
			{
				targetWidth = 350.0;
			}

			// リサイズイベントをpublish
			if (this.LatestNaviStateChangingTriggerControlClassName == "Button")
			{
				double fromWidth;
				// Starts from the board-open width only when the board is visible and the view is
				// already at least 350 wide; otherwise from 350.
				if (this.IsContentBoardVisible && (350 <= View.ActualWidth))
				{
					fromWidth = ContentBoardOpenedNaviWidth;
				}
				else
				{
					fromWidth = 350.0;
				}
				this._eventAggregator.GetEvent<NaviViewModeChangedEvent>().Publish(new NaviViewModeChangedEventArg(fromWidth, targetWidth, 0, true));
			}
			else
			{
				// Non-button triggers start from the view's current width and pass false as the
				// last argument.
				this._eventAggregator.GetEvent<NaviViewModeChangedEvent>().Publish(new NaviViewModeChangedEventArg(View.ActualWidth, targetWidth, 0, false));
			}
		}

		private void CollapseNavi(string triggerControlClassName)
		{
			if (_isAnimation) return;

			this.LatestNaviStateChangingTriggerControlClassName = triggerControlClassName;


			// A button collapse while the board is open and the view is wider than 350 only closes
			// the board, leaving the pane expanded; a second press then collapses it.
			if (this.IsContentBoardVisible && 
				 triggerControlClassName == "Button" && 
				 350 < View.ActualWidth)
			{
				if (CloseContentBordCommand.CanExecute(""))
				{
					CloseContentBordCommand.Execute("");
				}
			}
			else
			{

				// Nothing to do if already collapsed.
				if (this.IsExpanded == false)
				{
					return;
				};

				double fromWidth;
				if (this.IsContentBoardVisible)
				{
					fromWidth = this.ContentBoardOpenedNaviWidth;
				}
				else
				{
					fromWidth = 350.0;
				}

				//ナビゲーションのリサイズイベントをpublish
				if (this.LatestNaviStateChangingTriggerControlClassName == "Button")
				{
					// On the button path IsExpanded is cleared by the callback carried in the
					// event argument, not here, so it stays true until that callback runs.
					this._eventAggregator.GetEvent<NaviViewModeChangedEvent>().Publish(new NaviViewModeChangedEventArg(22, fromWidth, 22, true, () =>
					{
						this.IsExpanded = false;
					}));
				}
				else
				{
					this._eventAggregator.GetEvent<NaviViewModeChangedEvent>().Publish(new NaviViewModeChangedEventArg(22, fromWidth, 22, false));
					this.IsExpanded = false;
					return;
				}
			}
		}

		/// <summary>
		/// Reconciles the expanded flag with the view's actual width: expanded at 22 or less
		/// collapses, collapsed above 22 expands. After the first branch collapses, IsExpanded is
		/// already false through the non-button path, and the width still fails the second check,
		/// so at most one branch acts.
		/// </summary>
		internal void ChangeNaviState()
		{
			if (this.IsExpanded &&
				 View.ActualWidth <= 22 &&
				 this.CollapseNaviCommand.CanExecute(""))
			{
				this.CollapseNaviCommand.Execute("");
			}

			if (this.IsCollapsed &&
				 22 < View.ActualWidth &&
				 this.ExpandNaviCommand.CanExecute(""))
			{
				this.ExpandNaviCommand.Execute("");
			}

			// The navi board counts as visible only when the view is wider than 350.
			this.IsNaviBoardVisible = View.ActualWidth > 350.0;
		}

		/// <summary>
		/// Button-style toggle; the argument is ignored and "Button" is always passed on.
		/// </summary>
		private void ChangeNaviState(string dumy)
		{
			if (this.IsExpanded)
			{
				if (this.CollapseNaviCommand.CanExecute("Button"))
				{
					this.CollapseNaviCommand.Execute("Button");
				}
			}
			else
			{
				if (this.ExpandNaviCommand.CanExecute("Button"))
				{
					this.ExpandNaviCommand.Execute("Button");
				}
			}
		}
		
		private const string FuhyoContentTitle = "付表等を作成しよう";
		public const string LauncherContentComment = "申告書を作成しましょう。\r\n作成する申告書をクリックしてください。";
		public const string NaviContentComment = "下の流れに従って申告書を完成しましょう。\r\n項目をクリックすると操作をご案内します。";
		/// <summary>
		/// Empty, so IsVisibleContentComment is false for all Fuhyo content.
		/// </summary>
		public const string FuhyoContentComment = "";

		/// <summary>
		/// An unknown type leaves the title, comment and number unchanged, sets HelpId to "0", and
		/// activates nothing unless a view's Header equals that string.
		/// </summary>
		private void ChangeContent(string naviContentType)
		{
			string regionName = "NaviContentRegion";
			UInt64 helpId = 0;

			// Numbers are refreshed on every switch, so a changed load category is picked up
			// before ContentNumber is read.
			RemapKouban();

			switch (naviContentType)
			{
				case "NaviLauncher":
					this.IsVisibleReturnLauncher = false;
					this.ContentComment = LauncherContentComment;
					this.ContentNumber = 0;
					this.ContentTitle = "申告書全体の流れ";
					helpId = (UInt64)ToolKit.HelpTopicID.所得税確定申告;
					break;
				case "B_Fudosan":
					this.IsVisibleReturnLauncher = true;
					this.ContentComment = NaviContentComment;
					this.ContentNumber = BFudosanKouban;
					this.ContentTitle = "青色申告決算書（不動産所得用）を作成しよう";
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_青色申告決算書_不動産所得用_を作成しよう;
					break;
				case "W_Fudosan":
					this.IsVisibleReturnLauncher = true;
					this.ContentComment = NaviContentComment;
					this.ContentNumber = WFudosanKouban;
					this.ContentTitle = "収支内訳書（不動産所得用）を作成しよう";
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_収支内訳書_不動産所得用_を作成しよう;
					break;
				case "B_Ippan":
					this.IsVisibleReturnLauncher = true;
					this.ContentComment = NaviContentComment;
					this.ContentNumber = BIppanKouban;
					this.ContentTitle = "青色申告決算書（一般用）を作成しよう";
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_青色申告決算書_一般用_を作成しよう;
					break;
				case "W_Ippan":
					this.IsVisibleReturnLauncher = true;
					this.ContentComment = NaviContentComment;
					this.ContentNumber = WIppanKouban;
					this.ContentTitle = "収支内訳書（一般用）を作成しよう";
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_収支内訳書_一般用_を作成しよう;
					break;
				case "B_Nogyo":	
					this.IsVisibleReturnLauncher = true;
					this.ContentComment = NaviContentComment;
					this.ContentNumber = BNogyoKouban;
					this.ContentTitle = "青色申告決算書（農業所得用）を作成しよう";
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_青色申告決算書_農業所得用_を作成しよう;
					break;
				case "KakuteiB":	//確定申告書（Ｂ）
					this.IsVisibleReturnLauncher = true;
					this.ContentComment = NaviContentComment;
					this.ContentNumber = KakuteiBKouban;
					this.ContentTitle = "所得税確定申告書を作成しよう";
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_確定申告書Bを作成しよう;
					break;
				case "ShinkokuJoto":
					// Every form-attachment case is rewritten to "Fuhyo", so one view with that
					// Header serves them all; only the help topic differs.
					naviContentType = "Fuhyo";
					this.IsVisibleReturnLauncher = false;
					this.ContentComment = FuhyoContentComment;
					this.ContentNumber = 0;
					this.ContentTitle = FuhyoContentTitle;
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_付表等を作成しよう_株式等に係る譲渡所得等の金額の計算明細書;
					break;
				case "ShinkokuFuhyo":
					naviContentType = "Fuhyo";
					this.IsVisibleReturnLauncher = false;
					this.ContentComment = FuhyoContentComment;
					this.ContentNumber = 0;
					this.ContentTitle = FuhyoContentTitle;
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_付表等を作成しよう_申告書付表;
					break;
				case "ShinkokuJotoShotoku":
				case "ShinkokuJotoShotoku2":
				case "ShinkokuJotoShotoku3":
					naviContentType = "Fuhyo";
					this.IsVisibleReturnLauncher = false;
					this.ContentComment = FuhyoContentComment;
					this.ContentNumber = 0;
					this.ContentTitle = FuhyoContentTitle;
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_付表等を作成しよう_譲渡所得の内訳書;
					break;

				case "ShinkokuSakimonoMeisai":
					naviContentType = "Fuhyo";
					this.IsVisibleReturnLauncher = false;
					this.ContentComment = FuhyoContentComment;
					this.ContentNumber = 0;
					this.ContentTitle = FuhyoContentTitle;
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_付表等を作成しよう_先物取引に係る雑所得等の金額の計算明細書;
					break;
				case "ShinkokuSakimonoFuhyo":
					naviContentType = "Fuhyo";
					this.IsVisibleReturnLauncher = false;
					this.ContentComment = FuhyoContentComment;
					this.ContentNumber = 0;
					this.ContentTitle = FuhyoContentTitle;
					helpId = (UInt64)ToolKit.HelpTopicID.操作ナビ_付表等を作成しよう_申告書付表_先物取引;
					break;
			}
			//現在のナビゲーションをアクティベートされない
			this.IsNaviChanging = true;

			this.HelpId = helpId.ToString();

			ActivateContentIfNotNull(regionName, naviContentType);

			// KakuteiB keeps the content board as it is; every other type deactivates it.
			if (naviContentType == "KakuteiB")
			{
				return;
			}

			// Runs the board deactivation through the current thread's dispatcher at Background
			// priority, and only once View exists, because DeactivateContentBoard reads
			// View.ActualWidth.
			if (Dispatcher.CurrentDispatcher != null && View != null)
			{
				Dispatcher.CurrentDispatcher.Invoke(new Action(() =>
				{
					if (DeactivateContentBoardCommand.CanExecute(String.Empty))
					{
						DeactivateContentBoardCommand.Execute(String.Empty);
					}
				}), DispatcherPriority.Background, null);
			}
		}

		/// <summary>
		/// Finds the first view in the region whose Header equals viewType and activates it; a
		/// missing region or no match does nothing. Every view in the region is cast to LazyView,
		/// so any other view type throws InvalidCastException.
		/// </summary>
		private void ActivateContentIfNotNull(string regionName, string viewType)
		{
			if (!_regionManager.Regions.ContainsRegionWithName(regionName)) return;

			var regionViews = _regionManager.Regions[regionName].Views;
			LazyView digeView = null;
			LazyView matchView = null;
			//「申告書を選択」ビューの切り替えを行う
			foreach (var item in regionViews)
			{
				digeView = (LazyView)item;
				if ((string)digeView.Header == viewType)
				{
					matchView = digeView;
					break;
				}
			}

			//null参照を防ぐためにnullチェックを行う
			if (matchView == null)
			{
				return;
			}

			//要求されたビューをアクティベートする
			_regionManager.Regions[regionName].Activate(matchView);
		}

		private void OpentContentBord(string contentBoardType)
		{
			if (_isAnimation) return;
			
			// The flag is set first so ContentBoardOpenedNaviWidth is used for both widths in the
			// event.
			this.IsContentBoardVisible = true;
			// リサイズイベントをpublish
			this._eventAggregator.GetEvent<NaviViewModeChangedEvent>().Publish(new NaviViewModeChangedEventArg(this.ContentBoardOpenedNaviWidth, this.ContentBoardOpenedNaviWidth, 0, true));

			// The board shows the view in ContentBoardRegion whose Header matches the requested
			// type.
			this.ActivateContentIfNotNull("ContentBoardRegion", contentBoardType);
		}

		private void CloseContentBord(string contentBoardType)
		{
			if (_isAnimation) return;
			// Only publishes when the view is wider than 350; IsContentBoardVisible is not changed
			// here.
			if (350 < View.ActualWidth)
			{
				// リサイズイベントをpublish
				this._eventAggregator.GetEvent<NaviViewModeChangedEvent>().Publish(new NaviViewModeChangedEventArg(350, ContentBoardOpenedNaviWidth, 0, true));
			}
		}

		private void DeactivateContentBoard(string dummy)
		{
			if (_isAnimation) return;

			// Either way 350 is the end width; when wider, 350 is also the start, otherwise the
			// current width is.
			if (350 < View.ActualWidth)
			{
				// リサイズイベントをpublish
				this._eventAggregator.GetEvent<NaviViewModeChangedEvent>().Publish(new NaviViewModeChangedEventArg(350, 350, 0, true));
			}
			else
			{
				// リサイズイベントをpublish
				this._eventAggregator.GetEvent<NaviViewModeChangedEvent>().Publish(new NaviViewModeChangedEventArg(View.ActualWidth, 350, 0, true));
			}

			// Cleared after the event is published.
			this.IsContentBoardVisible = false;
		}

		/// <summary>
		/// Always opens the board, whatever its current state; the resize starts from 350.
		/// </summary>
		private void ToggleContentBoard(string contentBoardType)
		{
			if (_isAnimation) return;

			this.IsContentBoardVisible = true;
			// リサイズイベントをpublish
			this._eventAggregator.GetEvent<NaviViewModeChangedEvent>().Publish(new NaviViewModeChangedEventArg(350, ContentBoardOpenedNaviWidth, 0, true));
			this.ActivateContentIfNotNull("ContentBoardRegion", contentBoardType);
		}

		private static void ShowRequestNavigateUri(string uri)
		{
		    try
		    {
                // Any failure to start the process is swallowed, so a bad URI does nothing.
                Process.Start(new ProcessStartInfo(uri));
		    }
		    catch
		    {
		        
		    }
		}

		#endregion
	}

	/// <summary>
	/// Status is fixed by the constructor; IsEffect starts false and is overwritten by
	/// SetStepHighlight before handlers see it.
	/// </summary>
	public class StepHighlightSetEventArgs : EventArgs
	{
		public StepHighlightSetEventArgs(bool status)
		{
			this.Status = status;
			this.IsEffect = false;
		}

		public bool Status { get; set; }

		public bool IsEffect { get; set; }
	}
}
