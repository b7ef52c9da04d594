/*
 * Presenter for the 事業専従者 board, using the same clone-and-SumUp flow as the other boards, with
 * personal numbers kept in 個人番号_Model rather than in the return. Load clones the return and
 * exposes its 事業専従者 section as the V4.0 BindData. It then copies the stored numbers into the rows
 * by position. Save first collects each row's number in row order and passes the list back to
 * 個人番号_Model, then assigns BindData to the container's return and runs SumUp. ErrorCheck reads the
 * clone's limit flag. ErrorCheck配偶者控除あり looks for a spouse employee whose deduction clashes with a
 * spouse deduction.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SengyoSenjuSlidingBoard {
    using System;
    using System.Collections.Generic;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
    using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;
    using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
    using Obtato.Kaikei.Shotoku.Models;
    using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

    public class SengyoSenjuPresenter : ISengyoSenjuPresenter {

        private IUnityContainer _container;

        private Models.ShinkokushoBModel.申告書B_Model _model;

        private Data.所得税申告書 _cloneData;

        private WriteOperationLogEvent _writeOperationLogEvent;

        public IBaseView View { get; private set; }

        public 申告書B_ダイアログ事業専従者_V4_0 BindData { get; set; }

        public SengyoSenjuPresenter(IUnityContainer container, IEventAggregator eventAggregator, ISengyoSenjuView view) {
            this.View = view;
            this._container = container;
            this.Load();

            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public bool Save() {

            // Personal numbers are stored before SumUp, and only when BindData is not null.
            this.SaveMyNumber();

            所得税申告書 データ = _container.Resolve<所得税申告書_V2_0>();
            データ.申告書B.申告書B_ダイアログ.事業専従者 = BindData;

            _model.SumUp(ref データ);

            return true;
        }

        private void SaveMyNumber() {

            if (BindData != null) {

                var model = _container.Resolve<個人番号_Model>();

                _container.Resolve<所得税申告書_V2_0>().申告書B.Page2Main.AsV60();

                string myNumber;
                List<string> lstMyNumbers = new List<string>();
                // List order follows row order, which is the order LoadMyNumber relies on to
                // restore them: rows A, B give [numA, numB].
                for (int i = 0; i < BindData.専従者給与内訳.Count; i++) {
                    myNumber = BindData.専従者給与内訳[i].AsV40().個人番号.Value;
                    lstMyNumbers.Add(myNumber);
                }

                model.SetMyNumberJigyoSenjusha(lstMyNumbers);
            }
        }

        public void Calculate() {

            this._cloneData.申告書B.申告書B_ダイアログ.事業専従者 = this.BindData;

            this._model.SumUp(ref this._cloneData);
        }

        private void Load() {

            var _大元の申告書B_Model = _container.Resolve<所得税申告書_Model>();
            this._model = (Models.ShinkokushoBModel.申告書B_Model)_大元の申告書B_Model.Instance(typeof(Models.ShinkokushoBModel.申告書B_Model));

            this._cloneData = this._model.CloneForDialog(_container.Resolve<所得税申告書_V2_0>());

            // BindData is the V4.0 view of the clone's section, so edits land in the clone that
            // Calculate sums.
            this.BindData = this._cloneData.申告書B.申告書B_ダイアログ.事業専従者.AsV40();

            LoadMyNumber();
        }

        private void LoadMyNumber() {

            if (this.BindData != null) {

                var model = this._container.Resolve<個人番号_Model>();

                var myNumbers = model.GetMyNumberJigyoSenjusha();

                var data = BindData;
                int i = 0;
                // The i-th stored number goes to row i, so this expects no more stored numbers
                // than there are rows.
                foreach (var myNum in myNumbers) {
                    (data.専従者給与内訳[i] as 申告書B_ダイアログ事業専従者専従者給与内訳_V4_0).個人番号.Value = myNum;
                    i++;
                }
            }
        }

        public bool ErrorCheck() {
            // The flag comes from the clone's sliding-board section rather than the container's
            // return.
            return this._cloneData.申告書B.申告書B_スライディングボード.AsV30().事業専従者_専従者控除額_金額設定エラー;
        }

        public void ShowHelp() {

            var id = HelpTopicID.確定申告書B_事業専従者に関する事項;
            HelpManager.Instance.ShowHelp(id);
            int logId = new OpeLogHelp().GetOpeLogId(id);
            if (logId != 0) {
                var arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Help;
                arg.Id = logId;
                this._writeOperationLogEvent.Publish(arg);
            }
        }

        /// <summary>
        /// Only the first row whose 続柄 is 夫 or 妻 and whose salary is non-zero decides the result,
        /// and the spouse data comes from the container's return rather than the clone. Example:
        /// row 妻 with salary 500,000 and spouse 控除対象 true with 配偶者控除額 380,000 gives true. The same
        /// row with 配偶者控除額 zero gives false, with no further rows checked. With no such row the
        /// result is false.
        /// </summary>
        public bool ErrorCheck配偶者控除あり() {

            foreach (var data in this._cloneData.申告書B.申告書B_ダイアログ.事業専従者.AsV30().専従者給与内訳) {

                if ((data.続柄.Value == "夫" || data.続柄.Value == "妻") == false) {
                    continue;
                }
                if (data.専従者給与額.IsNullOrZero()) {
                    continue;
                }

                var 配偶者 = this._container.Resolve<所得税申告書_V2_0>()
                    .申告書B.申告書B_スライディングボード.AsV30()
                    .本人該当事項等_V2_0.配偶者;

                return 配偶者.控除対象 && !配偶者.配偶者控除額.IsNullOrZero();
            }

            return false;
        }
    }
}
