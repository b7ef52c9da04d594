/*
 * Loads the futures-trading income section from the result of Clone() on the registered return and
 * builds a view model from it, plus figures taken from the attached schedule and the statement. On
 * Save it writes the edited section back. Save resolves the registered return again, stores
 * _originalData into it and re-totals form B through the model's SumUp. A help request shows the
 * help topic and publishes an operation log entry when the topic has an id mapped.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard
{
    public class BunriKazeiSakimonoShotokuPresenter : IBunriKazeiSakimonoShotokuPresenter
    {
        private IUnityContainer _container;
        private WriteOperationLogEvent _writeOperationLogEvent;
        private 分離課税の先物取引の所得等金額の計算 _originalData;

        public IBaseView View { get; private set; }

        public BunriKazeiSakimonoShotokuViewModel ViewModel { get; private set; }

        public BunriKazeiSakimonoShotokuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IBunriKazeiSakimonoShotokuView view)
        {
            View = view;

            _container = container;

            var 所得税申告書_V2_0 = container.Resolve<所得税申告書_V2_0>().Clone();
            _originalData = 所得税申告書_V2_0.申告書B.AsV100().分離課税の先物取引の所得等金額の計算;
            // A return with no such section gets an empty one, so the view model always has an
            // object to copy from and write back to.
            if (_originalData == null)
            {
                // 分離課税の先物取引の所得等金額の計算  - - - - -
                _originalData = new 分離課税の先物取引の所得等金額の計算
                {
                };
                // 分離課税の先物取引の所得等金額の計算  - - - - -
            }

            var 帳票選択 = _container.Resolve<申告設定_Model>().帳票選択データ読み込み();
            // The two selection flags map to four cases: both true gives UseBoth, only the
            // attached-schedule flag gives OnlySakimonoFuhyo, only the statement flag gives
            // OnlySakimonoMeisai, and neither gives NotSelect.
            var 選択帳票 = 帳票選択.確定申告書付表_先物取引に係る繰越損失用
                                ? 帳票選択.先物取引に係る雑所得等の金額の計算明細書
                                        ? SentakuFuhyo.UseBoth
                                        : SentakuFuhyo.OnlySakimonoFuhyo
                                : 帳票選択.先物取引に係る雑所得等の金額の計算明細書
                                        ? SentakuFuhyo.OnlySakimonoMeisai
                                        : SentakuFuhyo.NotSelect;

            // These figures are captured once at construction; the view model's totals use them,
            // and they are not read again while the board is open.
            var 各帳票の値 = new FuhyoInfo
            {
                sentakuFuhyo = 選択帳票,
                sakimonoFuhyo_Sashihiki = 所得税申告書_V2_0.申告書B.AsV100().SakimonoFuhyo.本年分の先物取引に係る雑所得等の金額,
                sakimonoMeisai_Syunyu = 所得税申告書_V2_0.申告書B.AsV100().SakimonoMeisai.総収入金額_計.本書き合計,
                sakimonoMeisai_Hituyokehi = 所得税申告書_V2_0.申告書B.AsV100().SakimonoMeisai.必要経費等_計.本書き合計,
                sakimonoMeisai_Sashihiki = 所得税申告書_V2_0.申告書B.AsV100().SakimonoMeisai.所得金額.本書き合計,
            };

            ViewModel = new BunriKazeiSakimonoShotokuViewModel(_originalData, 各帳票の値);
            ViewModel.Initialize();

            // イベント・アグリゲータの取得
            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();

        }

        public void Save()
        {
            // ApplyChanges copies the view model's fields into _originalData first, so the
            // assignment below carries the edited values.
            ViewModel.ApplyChanges();

            var 所得税申告書_V2_0 = _container.Resolve<所得税申告書_V2_0>();

            所得税申告書_V2_0.申告書B.AsV100().分離課税の先物取引の所得等金額の計算 = _originalData;
            所得税申告書 所得税申告書 = 所得税申告書_V2_0;
            ((申告書B_Model)_container.Resolve<所得税申告書_Model>().Instance(typeof(申告書B_Model))).SumUp(ref 所得税申告書);
        }

        public void ShowHelp()
        {
            var helpCode = HelpTopicID.確定申告書B_分離課税の先物取引の所得等金額の計算;
            Library.ToolKit.HelpManager.Instance.ShowHelp(helpCode);
            var opelogHelp = new Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog.OpeLogHelp();
            int opeLogId = opelogHelp.GetOpeLogId(helpCode);
            // A zero id means there is no log entry for this help topic, so nothing is published.
            if (opeLogId != 0) {
                this._writeOperationLogEvent.Publish(new WriteOperationLogEventArg
                {
                    Type = OperationLogType.Help,
                    Id = opeLogId,
                });
            }
        }
    }
}
