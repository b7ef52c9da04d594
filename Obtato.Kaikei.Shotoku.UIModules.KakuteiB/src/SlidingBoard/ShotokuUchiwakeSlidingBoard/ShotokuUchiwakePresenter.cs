using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuUchiwakeSlidingBoard
{
    /// <summary>
    /// Presenter of the income breakdown (withholding tax) board: the rows of the return
    /// are copied for editing, and UpdateOriginal writes them back and sums the return up.
    /// </summary>
    public class ShotokuUchiwakePresenter : IShotokuUchiwakePresenter
    {
        private readonly IUnityContainer _container;

        private readonly WriteOperationLogEvent _writeOperationLogEvent;

        public ShotokuUchiwakePresenter(IUnityContainer container, IEventAggregator eventAggregator, IShotokuUchiwakeView view)
        {
            this.View = view;
            this._container = container;
            this.Load();
            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public IBaseView View { get; private set; }

        public ShotokuUchiwakeModel ViewModel { get; private set; }

        private 申告書BShotoku Shotoku
        {
            get { return this._container.Resolve<所得税申告書_V2_0>().申告書B.AsV20().Shotoku; }
        }

        private void Load()
        {
            var shotoku = this.Shotoku;
            this.ViewModel = new ShotokuUchiwakeModel();
            this.ViewModel.IsShowDetail = shotoku.所得の内訳書に必要な項目を入力する;
            foreach (var row in shotoku.明細)
            {
                var model = new ShotokuUchiwakeMeisaiModel
                {
                    所得の種類 = row.所得の種類 ?? string.Empty,
                    種目 = row.種目 ?? string.Empty,
                    住所 = row.住所.Value ?? string.Empty,
                    氏名 = row.氏名.Value ?? string.Empty,
                    市外局番 = row.電話番号_市外局番 ?? string.Empty,
                    市内局番 = row.電話番号_市内局番 ?? string.Empty,
                    加入者番号 = row.電話番号_加入者番号 ?? string.Empty,
                    数量 = row.所得の基因となる資産の数量,
                    収入金額 = row.収入金額,
                    源泉徴収税額 = row.源泉徴収税額,
                    支払確定年月 = row.支払確定年月又は支払を受けた年月,
                    申告分離課税に該当する = row.申告分離課税に該当する_Check,
                };
                this.ViewModel.明細.Add(model);
            }
            // The snapshot for the discard prompt is taken once the rows are numbered.
            this.ViewModel.Backup明細();
        }

        /// <summary>
        /// Writes the rows that are not blank back into the return in their shown order and sums the return up.
        /// </summary>
        public void UpdateOriginal()
        {
            var data = this._container.Resolve<所得税申告書_V2_0>();
            var shotoku = data.申告書B.AsV20().Shotoku;
            shotoku.所得の内訳書に必要な項目を入力する = this.ViewModel.IsShowDetail;
            shotoku.明細.Clear();
            foreach (var model in this.ViewModel.明細.Where(x => !x.IsEmpty()).OrderBy(x => x.Order))
            {
                var row = new 申告書BShotoku明細_V3_0
                {
                    Order = model.Order.ToString(),
                    所得の種類 = model.所得の種類,
                    種目 = model.種目,
                    電話番号 = model.電話番号,
                    電話番号_市外局番 = model.市外局番,
                    電話番号_市内局番 = model.市内局番,
                    電話番号_加入者番号 = model.加入者番号,
                    所得の基因となる資産の数量 = model.数量,
                    収入金額 = model.収入金額,
                    源泉徴収税額 = model.源泉徴収税額,
                    支払確定年月又は支払を受けた年月 = model.支払確定年月,
                    申告分離課税に該当する_Check = model.申告分離課税に該当する,
                };
                row.住所.Value = model.住所;
                row.氏名.Value = model.氏名;
                shotoku.明細.Add(row);
            }

            所得税申告書 target = data;
            ((申告書B_Model)this._container.Resolve<所得税申告書_Model>().Instance(typeof(申告書B_Model))).SumUp(ref target);
        }

        public void ShowHelp()
        {
            var topicId = HelpTopicID.確定申告書B_所得の内訳_源泉徴収税額;
            HelpManager.Instance.ShowHelp(topicId);

            int id = new OpeLogHelp().GetOpeLogId(topicId);
            if (id != 0)
            {
                var arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Help;
                arg.Id = id;
                this._writeOperationLogEvent.Publish(arg);
            }
        }
    }
}
