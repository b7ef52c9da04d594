/*
 * Backs the miscellaneous-income dialog with two copies of the return data. Construction resolves
 * the B-form model and the return, keeps the object CloneForDialog returns, and builds BindData
 * from references into that object. The view calls Calculate on each binding update, which copies
 * bound values onto the clone and sums it. Check recalculates and then validates. Save writes the
 * bound values into a freshly resolved return and sums that. ShowHelp opens the help topic and
 * publishes an operation-log event.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsuShotokuSlidingBoard
{
    /// <summary>
    /// ZatsuShotokuPresenter の実装クラスです。
    /// </summary>
    public class ZatsuShotokuPresenter : IZatsuShotokuPresenter
    {
        private IUnityContainer _container;
        private 申告書B_Model _model;
        private 所得税申告書 _cloneData;
        private WriteOperationLogEvent _writeOperationLogEvent;

        /// <summary>
        /// ビューを取得または設定します
        /// </summary>
        public IBaseView View { get; private set; }

        /// <summary>
        /// BindDataを取得または設定します
        /// </summary>
        public ZatsuShotokuViewModel BindData { get; set; }

        /// <summary>
        /// ZatsuShotokuPresenterの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="view"></param>
        public ZatsuShotokuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IZatsuShotokuView view)
        {
            View = view;

            _container = container;
            // Load must run here, before the view's Initialize reads BindData. Load does not use
            // the log event, so fetching the event afterwards is fine.
            Load();

            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Save targets the return resolved from the container, not _cloneData, so the values
            // summed during editing reach this object only through the assignments below.
            Data.所得税申告書 shotoku = _container.Resolve<Data.所得税申告書_V2_0>();

            //画面のデータを格納用クラスに格納します。
            shotoku.申告書B.Page1 = BindData.申告書BPage1;
            shotoku.申告書B.申告書B_ダイアログ.雑所得.雑所得の金額の計算 = BindData.公的年金;
            shotoku.申告書B.申告書B_ダイアログ.雑所得.AsV90().業務の金額 = BindData.業務;
            shotoku.申告書B.申告書B_ダイアログ.雑所得.その他の雑所得の金額 = BindData.その他;
            // The view model derives this category from the two flags on その他: private pension
            // alone gives 1, crypto-asset income alone gives 2, and both give 3. It is null when
            // neither flag is set or when その他 has no amounts.
            shotoku.申告書B.Page1.収入金額等.AsV100().雑_その他_区分 = BindData.雑所得その他の区分値;

            //集計
            _model.SumUp(ref shotoku);

            // Always reports success, because no validation happens here; the view runs Check
            // before calling Save.
            return true;
        }

        /// <summary>
        /// 再計算の実施
        /// </summary>
        public void Calculate()
        {
            //画面のデータをダイアログデータに格納します。
            _cloneData.申告書B.Page1.生年月日 = BindData.申告書BPage1.生年月日;
            // Only the birth date and the three income blocks are copied here; the category value
            // is written in Save alone.
            _cloneData.申告書B.申告書B_ダイアログ.雑所得.雑所得の金額の計算 = BindData.公的年金;
            _cloneData.申告書B.申告書B_ダイアログ.雑所得.AsV90().業務の金額 = BindData.業務;
            _cloneData.申告書B.申告書B_ダイアログ.雑所得.その他の雑所得の金額 = BindData.その他;

            //集計
            _model.SumUp(ref _cloneData);
        }

        private void Load()
        {
            var shotokuModel = _container.Resolve<Models.所得税申告書_Model>();
            _model = (申告書B_Model)shotokuModel.Instance(typeof(申告書B_Model));
            // Calculate sums this returned object on every binding update, while Save works on a
            // separately resolved return.
            _cloneData = _model.CloneForDialog(_container.Resolve<Data.所得税申告書_V2_0>());

            //画面のバインドデータを組み立てます。
            BindData = new ZatsuShotokuViewModel()
            {
                申告書BPage1 = _cloneData.申告書B.Page1,
                公的年金 = _cloneData.申告書B.申告書B_ダイアログ.雑所得.雑所得の金額の計算,
                業務 = _cloneData.申告書B.申告書B_ダイアログ.雑所得.AsV90().業務の金額.AsV110(),
                その他 = _cloneData.申告書B.申告書B_ダイアログ.雑所得.その他の雑所得の金額.AsV100(),
            };
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        /// <returns></returns>
        public bool Check()
        {
            Calculate();

            //入力あり, 生年月日未入力
            if (BindData.公的年金.収入金額.HasValue)
            {
                // Pension income entered without a birth date fails the check. With no pension
                // income the birth date is not required, so Check returns true.
                if (!BindData.申告書BPage1.生年月日.HasValue)
                {
                    return false;
                }
            }
            return true;
        }

        public void ShowHelp()
        {
            var id = HelpTopicID.確定申告書B_雑所得の金額;
            HelpManager.Instance.ShowHelp(id);
            int iOpeLogId = new OpeLogHelp().GetOpeLogId(id);
            // An id of 0 means the topic has no operation-log id, so nothing is published.
            if (iOpeLogId != 0)
            {
                WriteOperationLogEventArg value = new WriteOperationLogEventArg();
                value.Type = OperationLogType.Help;
                value.Id = iOpeLogId;
                this._writeOperationLogEvent.Publish(value);
            }
        }
    }
}
