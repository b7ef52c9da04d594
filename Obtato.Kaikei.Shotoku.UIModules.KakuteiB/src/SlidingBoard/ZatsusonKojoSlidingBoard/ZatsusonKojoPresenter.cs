/*
 * Backs the casualty-loss deduction board with two copies of the return data. Construction clones
 * the return for the dialog and builds BindData from the clone. Calculate copies the deduction
 * amount onto the clone and sums it. Save writes the loss details and the amount into a freshly
 * resolved return and sums that. Load also reads two application resources, one to pick the
 * income-total label and one to set Page4Enabled. ErrorCheck exposes an amount-setting error flag
 * from the clone, and ShowHelp opens help and logs the action.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsusonKojoSlidingBoard
{
    /// <summary>
    /// 雑損控除額のPresenterです。
    /// </summary>
    public class ZatsusonKojoPresenter : IZatsusonKojoPresenter
    {
        private IUnityContainer _container;
        private 申告書B_Model _model;
        private 所得税申告書 _cloneData;
        private WriteOperationLogEvent _writeOperationLogEvent;

        /// <summary>
        /// Viewを取得し設定します。
        /// </summary>
        public IBaseView View { get; private set; }

        /// <summary>
        /// バインドデータを取得または設定します。
        /// </summary>
        public ZatsusonKojoViewModel BindData { get; set; }

        /// <summary>
        /// ZatsusonKojoPresenterクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="view"></param>
        public ZatsusonKojoPresenter(IUnityContainer container, IEventAggregator eventAggregator, IZatsusonKojoView view)
        {
            View = view;

            _container = container;
            Load();
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            所得税申告書 data = _container.Resolve<所得税申告書_V2_0>();
            data.申告書B.申告書B_ダイアログ.雑損控除.損害情報.原因 = BindData.原因;
            data.申告書B.申告書B_ダイアログ.雑損控除.損害情報.損害月日 = BindData.損害月日;
            data.申告書B.申告書B_ダイアログ.雑損控除.損害情報.種類等 = BindData.種類等;
            // 原因, 損害月日 and 種類等 reach the return only here; Calculate copies just the amount.
            data.申告書B.申告書B_ダイアログ.雑損控除.雑損控除額 = BindData.雑損控除額;

            //集計
            _model.SumUp(ref data);

            // Always returns true, because the view handles the ErrorCheck prompt before calling
            // Save.
            return true;
        }
        /// <summary>
        /// 計算
        /// </summary>
        public void Calculate()
        {
            _cloneData.申告書B.申告書B_ダイアログ.雑損控除.雑損控除額 = BindData.雑損控除額;

            //集計
            _model.SumUp(ref _cloneData);
        }

        /// <summary>
        /// Both resource lookups are unboxed with (bool), so each key must exist in
        /// Application.Current.Resources and hold a bool, or Load throws. When KakuteiBPage3Visible
        /// is true, the label names both the first-table (12) amount and the third table; otherwise
        /// it names only (12).
        /// </summary>
        private void Load()
        {
            var shotokuModel = _container.Resolve<Models.所得税申告書_Model>();
            _model = (申告書B_Model)shotokuModel.Instance(typeof(申告書B_Model));
            _cloneData = _model.CloneForDialog(_container.Resolve<所得税申告書_V2_0>());

            //画面のバインドデータを組み立てます。
            BindData = new ZatsusonKojoViewModel()
            {
                原因 = _cloneData.申告書B.申告書B_ダイアログ.雑損控除.損害情報.原因,
                損害月日 = _cloneData.申告書B.申告書B_ダイアログ.雑損控除.損害情報.損害月日,
                種類等 = _cloneData.申告書B.申告書B_ダイアログ.雑損控除.損害情報.種類等,
                開始月日 = _cloneData.申告書B.会計期間_自,
                雑損控除額 = _cloneData.申告書B.申告書B_ダイアログ.雑損控除.雑損控除額.AsV20(),
                所得金額合計ラベル = (bool)System.Windows.Application.Current.Resources["KakuteiBPage3Visible"] ? ZatsusonKojoPresenter.SHOTOKU_KINGAKU_GOUKEI_PAGE3 : ZatsusonKojoPresenter.SHOTOKU_KINGAKU_GOUKEI,
                Page4Enabled = (bool)System.Windows.Application.Current.Resources["KakuteiBPage4Visible"],
            };
        }

        /// <summary>
        /// Label texts for 所得金額合計ラベル. Being static, they are initialized before any instance's Load
        /// reads them.
        /// </summary>
        private static readonly string SHOTOKU_KINGAKU_GOUKEI = "（12）所得金額等合計";
        private static readonly string SHOTOKU_KINGAKU_GOUKEI_PAGE3 = "第一表（12）の金額と第三表の金額";

        /// <summary>
        /// エラーチェックを行います
        /// </summary>
        /// <returns>エラーがあるとtrueを返却します</returns>
        public bool ErrorCheck()
        {
            // Returns true on an error, reading the flag on the dialog clone rather than anything
            // in BindData.
            return _cloneData.申告書B.申告書B_ダイアログ.雑損控除_災害減免額等_金額設定エラー;
        }

        public void ShowHelp()
        {
            var id = HelpTopicID.確定申告書B_雑損控除額;
            HelpManager.Instance.ShowHelp(id);
            int iOpeLogId = new OpeLogHelp().GetOpeLogId(id);
            // Zero means the topic has no operation-log id, so nothing is published.
            if (iOpeLogId != 0)
            {
                WriteOperationLogEventArg value = new WriteOperationLogEventArg();
                value.Type = OperationLogType.Help;
                value.Id = iOpeLogId;
                this._writeOperationLogEvent.Publish(value);
            }
        }

        /// <summary>
        /// Builds an era-year label for a period. It returns an empty string if either date is
        /// missing, and a single year when both dates format to the same text, for example when the
        /// start and end fall in the same year. Otherwise it joins both texts with 、.
        /// </summary>
        private string GetTaishoNenbun(DateTime? bop, DateTime? eop)
        {
            if (!bop.HasValue || !eop.HasValue)
            {
                return string.Empty;
            }
            var repairOfBOP = string.Format("{0}年", Obtato.Kaikei.Shotoku.Library.Environment.ToWarekiNendoString(bop.Value, false, false));
            var repairOfEOP = string.Format("{0}年", Obtato.Kaikei.Shotoku.Library.Environment.ToWarekiNendoString(eop.Value, false, false));
            if (repairOfBOP == repairOfEOP)
            {
                return repairOfEOP;
            }
            else
            {
                return string.Format("{0}、{1}", repairOfBOP, repairOfEOP);
            }
        }
    }
}
