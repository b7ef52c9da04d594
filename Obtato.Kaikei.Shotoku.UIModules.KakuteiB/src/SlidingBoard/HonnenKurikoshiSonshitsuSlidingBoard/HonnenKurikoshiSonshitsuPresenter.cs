/*
 * Backs the sliding board for carry-forward losses deducted this year. On construction it resolves
 * the return models from the Unity container, builds a view model of three year columns with
 * eleven loss-type amounts each, and copies any stored amounts into it. The view then calls
 * InitOpenBlock to choose which blocks start expanded. Before saving, DataCheck tests that no year
 * holds both blue-return and white-return net loss amounts, and Save writes the amounts back and
 * recalculates the return through the Form B model. BindData is the one view model shared with the
 * view, and the copies in both directions are index-based, so its shape must match the stored
 * data.
 */
using System;
using System.Linq;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using System.Collections.ObjectModel;


namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard
{
    /// <summary>
    /// 本年分で差し引く繰越損額スライディングパネルのプレゼンター
    /// </summary>
    public class HonnenKurikoshiSonshitsuPresenter : IHonnenKurikoshiSonshitsuPresenter
    {
        /// <summary>
        /// データチェック結果
        /// </summary>
        public enum Errors
        {
            /// <summary>
            /// Result of DataCheck; AoShiroInput means some year column holds both blue and white
            /// net loss amounts.
            /// </summary>
            Success = 0,
            AoShiroInput = 1,
        }

        /// <summary>
        /// Used by Load and Save to resolve models and return data; Save resolves the return again
        /// instead of reusing what Load read.
        /// </summary>
        private IUnityContainer _container;
        /// <summary>
        /// Form B model taken from the income tax return model in Load; Save calls its SumUp after
        /// the amounts are copied back.
        /// </summary>
        private 申告書B_Model _申告書Bmodel;
        /// <summary>
        /// 本年分で差し引く繰越損額スライディングパネルのプレゼンターのコンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="view"></param>
        public HonnenKurikoshiSonshitsuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IHonnenKurikoshiSonshitsuView view)
        {
            // Load runs here, so BindData already exists when the view's Initialize reads it; the
            // operation log event is needed only later, by ShowHelp.
            View = view;
            _container = container;
            Load();
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// 初期選択ブロック
        /// </summary>
        /// <remarks>第一表の上場株式等からボード起動した場合を考慮した初期オープン処理</remarks>
        /// <param name="openBlock"></param>
        public void InitOpenBlock(HonnenKurikoshiSonshitsuBlockType openBlock)
        {
            // Expands the requested block; opening the listed-stock block of table one also
            // expands the table three block, so both start open. Any other block opens alone.
            OpenBlock(openBlock);
            // 第一表の上場株式等表示の時は、第三表のブロックもオープン状態にしておく
            if (openBlock == HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等)
            {
                BindData.IsExtended[(int)HonnenKurikoshiSonshitsuBlockType.第三表] = true;
            }
        }

        /// <summary>
        /// 初期選択ブロック
        /// </summary>
        /// <param name="openBlock"></param>
        /// <remarks>ビューから選択されたブロックをオープンする</remarks>
        private void OpenBlock(HonnenKurikoshiSonshitsuBlockType openBlock)
        {
            // Only the four listed block types set a flag; any other value leaves every block
            // collapsed. Each flag is indexed by the enum's integer value, which must stay below
            // the four entries CreateViewModel creates.
            switch (openBlock)
            {
                case HonnenKurikoshiSonshitsuBlockType.第一表:
                    BindData.IsExtended[(int)HonnenKurikoshiSonshitsuBlockType.第一表] = true;
                    break;
                case HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等:
                    BindData.IsExtended[(int)HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等] = true;
                    break;
                case HonnenKurikoshiSonshitsuBlockType.第三表:
                    BindData.IsExtended[(int)HonnenKurikoshiSonshitsuBlockType.第三表] = true;
                    break;
                case HonnenKurikoshiSonshitsuBlockType.第四表:
                    BindData.IsExtended[(int)HonnenKurikoshiSonshitsuBlockType.第四表] = true;
                    break;
            }
        }

        /// <summary>
        /// ロード時の定型化
        /// </summary>
        private void Load()
        {
            //モデルから申告書Ｂモデルを作成
            var model = _container.Resolve<所得税申告書_Model>();
            _申告書Bmodel = (申告書B_Model)model.Instance(typeof(申告書B_Model));
            _申告設定model = _container.Resolve<申告設定_Model>();
            所得税申告書 data = _container.Resolve<所得税申告書_V2_0>();
            // The year of the accounting period end drives the column headings. For a period
            // ending in 2020, the columns stand for 2017, 2018 and 2019.
            BindData = CreateViewModel(data.申告書B.AsV100().会計期間_至.Value.Year);
            LoadViewModel(BindData, data.申告書B.AsV100().本年分で差し引く繰越損失額);
        }

        /// <summary>
        /// ビューモデルの作成
        /// </summary>
        /// <returns></returns>
        private HonnenKurikoshiSonshitsuViewModel CreateViewModel(int currentNenbun)
        {
            // Four expansion flags and four visibility flags, one per block index; all start
            // collapsed and visible.
            var vm = new HonnenKurikoshiSonshitsuViewModel();
            vm.IsExtended = new ObservableCollection<bool> { false, false, false, false};
            var chouhyoSentaku = _申告設定model.帳票選択データ読み込み();
            vm.IsBlockVisible = new ObservableCollection<bool> { true, true, true, true };
            // When neither table three nor table four is selected in the form settings, blocks 1
            // to 3 are hidden and only block 0 stays visible.
            if (!chouhyoSentaku.第三表 && !chouhyoSentaku.第四表)
            {
                vm.IsBlockVisible[1] = vm.IsBlockVisible[2] = vm.IsBlockVisible[3] = false;
            }
            // Selecting either the listed-stock loss attachment or the stock transfer income
            // statement hides block 1 as well, even when tables three or four are selected.
            if (chouhyoSentaku.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用 ||
                chouhyoSentaku.株式等に係る譲渡所得等の金額の計算明細書)
            {
                vm.IsBlockVisible[1] = false;
            }
            vm.繰越年分 = new ObservableCollection<本年分で差し引く繰越年分ViewModel>();
            // Builds exactly three year columns of eleven loss-type entries (j runs 0 to 10
            // inclusive). LoadViewModel, SaveViewModel and AoShiroInputCheck all index into this
            // fixed 3 by 11 shape.
            for (int i = 0; i < 3; i++)
            {
                var item = new 本年分で差し引く繰越年分ViewModel();

                for (int j = 0; j <= 10; j++)
                {
                    var zeroData = new 本年分で差し引く繰越損失種類();
                    item.繰越損失種類.Add(zeroData);
                }
                // The Multi heading gets a line break between the year and the relative label; the
                // Single heading does not.
                item.NenbunStrMulti = GetNenbunString(currentNenbun, i, true);
                item.NenbunStrSingle = GetNenbunString(currentNenbun, i, false);
                vm.繰越年分.Add(item);
            }
            return vm;
        }

        /// <summary>
        /// ビューモデルに読み込み
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool LoadViewModel(HonnenKurikoshiSonshitsuViewModel viewModel, 本年分で差し引く繰越損失額 data)
        {
            // With no stored section, the amounts stay as the freshly created entries and false is
            // returned.
            if (data == null) return false;

            // Copies only 金額 from each slot, so the stored data must hold at least three years of
            // eleven entries each.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j <= 10; j++)
                {
                    viewModel.繰越年分[i].繰越損失種類[j].金額 = data.繰越年分[i].繰越損失種類[j].金額;
                }
            }
            return true;
        }

        /// <summary>
        /// ビューから入力された値を申告書データに反映する
        /// </summary>
        public bool Save()
        {
            // The carry-forward section is created first when it is missing, so SaveViewModel
            // always has a 3 by 11 target. The amounts are copied before SumUp so the
            // recalculation sees the new values.
            var data = _container.Resolve<所得税申告書>();
            if (data.申告書B.AsV100().本年分で差し引く繰越損失額 == null)
            {
                data.申告書B.AsV100().本年分で差し引く繰越損失額 = CreateData();
            }
            // 充当額
            SaveViewModel(data);
            //6.1ビューに埋め込む値の更新
            _申告書Bmodel.SumUp(ref data);

            return true;
        }

        /// <summary>
        /// 本年分で差し引く繰越損失額の新規データを作成する
        /// </summary>
        /// <returns></returns>
        private 本年分で差し引く繰越損失額 CreateData()
        {
            // Mirrors the shape CreateViewModel builds: three year entries, each with eleven
            // loss-type entries.
            var data = new 本年分で差し引く繰越損失額();
            data.繰越年分 = new ObservableCollection<本年分で差し引く繰越年分>();
            for (int i = 0; i < 3; i++)
            {
                data.繰越年分.Add(new 本年分で差し引く繰越年分());

                for (int j = 0; j <= 10; j++)
                {
                    data.繰越年分[i].繰越損失種類.Add(new 本年分で差し引く繰越損失種類());
                }
            }

            return data;
        }

        /// <summary>
        /// データにビューモデルを保存する
        /// </summary>
        /// <param name="data"></param>
        private void SaveViewModel(所得税申告書 data)
        {
            // Loop bounds come from BindData, so the stored collections must be at least as large.
            // Each amount, nulls included, overwrites the stored value slot by slot.
            for (int i = 0; i < BindData.繰越年分.Count; i++)
            {
                for (int j = 0; j < BindData.繰越年分[i].繰越損失種類.Count; j++)
                {
                    data.申告書B.AsV100().本年分で差し引く繰越損失額.繰越年分[i].繰越損失種類[j].金額 = BindData.繰越年分[i].繰越損失種類[j].金額;
                }
            }
        }

        /// <summary>
        /// 保存時のメッセージを返す
        /// </summary>
        /// <param name="errorNenbun"></param>
        /// <param name="errorBlock"></param>
        /// <returns></returns>
        public Errors DataCheck(ref int errorNenbun, ref HonnenKurikoshiSonshitsuBlockType errorBlock)
        {
            // errorNenbun and errorBlock are written only on failure; on Success the caller's
            // values stay as they were. The blue/white test is the only check, and a failure
            // always reports block 第一表 with a year column index from 0 to 2.
            int nenbun = 0;
            if (!AoShiroInputCheck(ref nenbun))
            {
                errorNenbun = nenbun;
                errorBlock = HonnenKurikoshiSonshitsuBlockType.第一表;
                return Errors.AoShiroInput;
            }

            return Errors.Success;
        }

        /// <summary>
        /// 純損失の青色と白色同時存在チェック
        /// </summary>
        /// <returns>チェックOKならtrue、同時に金額あればfalse</returns>
        /// <remarks>
        /// 純損失額の各年分において、青と白の両方に金額が存在していないか
        /// 三表四表の純損失入力欄は、申告書Ｂモデル側でそういう値を禁止する
        /// 値アサインをすっ飛ばせば可能だが、アプリの仕組みからそれをすると昔の
        /// 保存データに同時存在するのが残ると面倒なので、そういうことはやめてほしいという
        /// お客の意志を汲む形とする
        /// </remarks>
        private bool AoShiroInputCheck(ref int errorNenbun)
        {
            // SonshitsuId values are cast to slot indices within each year's eleven loss-type
            // entries.
            var aoKeys = new[] { SonshitsuId.青山林以外, SonshitsuId.青山林 };
            var shiroKeys = new[] { SonshitsuId.白変動, SonshitsuId.白山林以外, SonshitsuId.白山林 };
            // HasValue tests presence, not size, so an entered zero counts. Example: year column 1
            // with a blue non-forest amount and a white forest amount of 0 fails with errorNenbun
            // = 1. Columns are scanned from 0 upward and the first failing one is reported.
            for (int i = 0; i < 3; i++)
            {
                bool aoKonzai = aoKeys.Where(j => BindData.繰越年分[i].繰越損失種類[(int)j].金額.HasValue).Count() > 0;
                bool shiKonzai = shiroKeys.Where(j => BindData.繰越年分[i].繰越損失種類[(int)j].金額.HasValue).Count() > 0;
                if (aoKonzai && shiKonzai)
                {
                    errorNenbun = i;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ビューモデル
        /// </summary>
        public HonnenKurikoshiSonshitsuViewModel BindData { set; get; }

        /// <summary>
        /// ビュー
        /// </summary>
        public IBaseView View { get; private set; }

        /// <summary>
        /// 年分の文字列を返す
        /// </summary>
        private string GetNenbunString(int seirekiYear, int index, bool isReturn)
        {
            // index 0, 1 and 2 map to three, two and one years before seirekiYear. For seirekiYear
            // 2020 and index 0, a date at the end of 2017 goes through ToWarekiNendoString,
            // followed by 年, an optional line break and （3年前）. index must stay below 3 for
            // numbers.
            string[] numbers = { "（3年前）", "（2年前）", "（前年）" };
            string mozi = "";
            var nenbun = seirekiYear - (3 - index);
            mozi += Obtato.Kaikei.Shotoku.Library.Environment.ToWarekiNendoString(new DateTime(nenbun, 12, 31), true, false);
            mozi += "年";
            if (isReturn)
            {
                mozi += "\n";
            }
            mozi += numbers[index];
            return mozi;
        }

        /// <summary>
        /// Shows the help topic first, then publishes an operation log entry only when OpeLogHelp
        /// maps the topic to a nonzero id.
        /// </summary>
        public void ShowHelp()
        {
            const HelpTopicID helpTopicID = HelpTopicID.確定申告書B_本年分で差し引く繰越損失額;
            HelpManager.Instance.ShowHelp(helpTopicID);
            int Id = new OpeLogHelp().GetOpeLogId(helpTopicID);
            if (Id != 0)
            {
                var argument = new WriteOperationLogEventArg();
                argument.Type = OperationLogType.Help;
                argument.Id = Id;
                _writeOperationLogEvent.Publish(argument);
            }
        }

        /// <summary>
        /// 操作ログイベント
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        /// <summary>
        /// 申告設定モデル
        /// </summary>
        private 申告設定_Model _申告設定model;

    }
}
