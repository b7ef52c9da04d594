using System.Collections.ObjectModel;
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

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuHaigusha
{
    /// <summary>
    /// Presenter of the board for spouses and relatives with retirement income: a copy of page 2's rows is edited, and Save writes them back and sums the return up.
    /// </summary>
    public class TaishokuShotokuHaigushaPresenter : ITaishokuShotokuHaigushaPresenter
    {
        private readonly IUnityContainer _container;

        private readonly WriteOperationLogEvent _writeOperationLogEvent;

        public TaishokuShotokuHaigushaPresenter(IUnityContainer container, IEventAggregator eventAggregator, ITaishokuShotokuHaigushaSlidingBoard view)
        {
            this.View = view;
            this._container = container;
            this.BindData = new ObservableCollection<退職所得のある配偶者親族明細>(
                this.Page2().退職所得のある配偶者親族.Select(Copy));
            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public IBaseView View { get; private set; }

        public ObservableCollection<退職所得のある配偶者親族明細> BindData { get; private set; }

        private 申告書BPage2_V11 Page2()
        {
            return this._container.Resolve<所得税申告書_V2_0>().申告書B.Page2Main.AsV110();
        }

        private static 退職所得のある配偶者親族明細 Copy(退職所得のある配偶者親族明細 item)
        {
            return new 退職所得のある配偶者親族明細
            {
                氏名 = item.氏名,
                生年月日 = item.生年月日,
                個人番号 = item.個人番号,
                続柄 = item.続柄,
                所得金額 = item.所得金額,
                一般障害者 = item.一般障害者,
                特別障害者 = item.特別障害者,
                調整 = item.調整,
            };
        }

        private static bool IsEmpty(退職所得のある配偶者親族明細 item)
        {
            return string.IsNullOrEmpty(item.氏名) && !item.生年月日.HasValue && string.IsNullOrEmpty(item.個人番号)
                && string.IsNullOrEmpty(item.続柄) && !item.所得金額.HasValue && !item.一般障害者 && !item.特別障害者 && !item.調整;
        }

        /// <summary>
        /// A row that is not blank needs a name.
        /// </summary>
        public void Validate()
        {
            for (int row = 0; row < this.BindData.Count; row++)
            {
                var item = this.BindData[row];
                if (!IsEmpty(item) && string.IsNullOrEmpty(item.氏名))
                {
                    throw new TaishokuShotokuHaigushaException { ErrorRow = row, ErrorField = "氏名" };
                }
            }
        }

        public void Save()
        {
            var data = this._container.Resolve<所得税申告書_V2_0>();
            var page2 = data.申告書B.Page2Main.AsV110();
            page2.退職所得のある配偶者親族.Clear();
            foreach (var item in this.BindData.Where(x => !IsEmpty(x)))
            {
                page2.退職所得のある配偶者親族.Add(Copy(item));
            }
            所得税申告書 target = data;
            ((申告書B_Model)this._container.Resolve<所得税申告書_Model>().Instance(typeof(申告書B_Model))).SumUp(ref target);
        }

        public void ShowHelp()
        {
            var topicId = HelpTopicID.確定申告書B_退職所得配偶者;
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
