/*
 * Presenter for the medical-expense deduction sliding board. The constructor loads the Iryouhi
 * section of the tax return resolved from the container into an IryouhiKojoModel, calls Backup明細,
 * and then makes sure each of the three lists has at least one row to edit. UpdateOriginal later
 * writes the edited model back into the resolved return, skipping empty rows and renumbering
 * Order, and then runs the B-form model's SumUp on that return. The view model also holds a 控除額計算
 * built from the same container, which works on its own CloneForDialog result to give live
 * deduction figures. ShowHelp and ShowUri do not take part in this data flow.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Security.Permissions;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
    using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;
    using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
    using Obtato.Kaikei.Shotoku.Models;
    using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

    /// <summary>
    /// 所得税申告 医療費控除用のスライドボードのPresenter
    /// </summary>
    public class IryouhiKojoPresenter : IIryouhiKojoPresenter, IBasePresenter
    {
        #region field

        /// <summary>
        /// Used to resolve the return in LoadData and UpdateOriginal, and passed to 控除額計算.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// Assigned as the last step of the constructor and used only by ShowHelp.
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        #endregion field

        #region property

        /// <summary>
        /// Viewを表すオブジェクト
        /// </summary>
        public IBaseView View { get; private set; }

        /// <summary>
        /// Modelを表すオブジェクト
        /// </summary>
        public IryouhiKojoModel ViewModel { get; private set; }

        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        /// <param name="eventAggregator">IEventAggregator</param>
        public IryouhiKojoPresenter(IUnityContainer container, IEventAggregator eventAggregator)
        {
            this._container = container;
            this.View = new IryouhiKojoView();
            // The calculator is built before any data is loaded, so its CloneForDialog call sees
            // the return as it stands when the board opens.
            this.ViewModel = new IryouhiKojoModel() { 控除額計算 = new 控除額計算(container) };
            // LoadData runs before Backup明細 so that the backup holds the loaded rows, and before
            // the padding loops so that the blank rows are not part of the backup.
            this.LoadData();

            // ここでバックアップを取る
            this.ViewModel.Backup明細();

            while (ViewModel.購入費リスト.Count < 1) ViewModel.購入費リスト.Add(new IryouhiMeisaiModel() { 医療費の区分 = (int)医療区分.購入 });
            while (ViewModel.医療費リスト.Count < 1) ViewModel.医療費リスト.Add(new IryouhiMeisaiModel() { 医療費の区分 = (int)医療区分.医療 });
            while (ViewModel.証明書リスト.Count < 1) ViewModel.証明書リスト.Add(new 証明書Model() { });

            // イベント発行・サブスクリプション
            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// Dataからデータを読み込み、Modelにセットする
        /// </summary>
        private void LoadData()
        {
            // Each call resolves the return again from the container, and reads and writes go
            // through the AsV20 and AsV90 views.
            var data = this._container.Resolve<所得税申告書_V2_0>().申告書B.AsV20().Iryouhi.AsV90();

            this.ViewModel.セルフメディケーション税制の適用を受ける = data.セルフメディケーション税制の適用を受ける;
            this.ViewModel.医療費通知_額 = data.医療費通知_額;
            this.ViewModel.医療費通知_支払った額 = data.医療費通知_支払った額;
            this.ViewModel.医療費通知_補填される金額 = data.医療費通知_補填される金額;
            this.ViewModel.取組内容 = data.取組内容;
            this.ViewModel.発行者名 = data.発行者名;
            // When 提出省略 has no value, the model keeps its default.
            if (data.提出省略.HasValue) this.ViewModel.提出省略 = data.提出省略.Value;

            // 医療
            foreach (var item in data.明細.Cast<申告書BIryouhi明細_V7_0>())
            {
                // Only rows of type 購入 go to 購入費リスト, and every other 区分 value goes to 医療費リスト.
                if (item.医療費の区分 == (int)医療区分.購入)
                {
                    this.ViewModel.購入費リスト.Add(new IryouhiMeisaiModel(item));
                }
                else
                {
                    this.ViewModel.医療費リスト.Add(new IryouhiMeisaiModel(item));
                }
            }

            // 使用証明書
            if (data.使用証明書リスト == null) data.使用証明書リスト = new System.Collections.ObjectModel.ObservableCollection<医療費に係る使用証明書>();
            // The null check above writes an empty collection back onto the data object as well as
            // making this loop safe.
            foreach (var item in data.使用証明書リスト)
            {
                this.ViewModel.証明書リスト.Add(new 証明書Model() { 証明年月日 = item.証明年月日, 証明書の名称 = item.証明書の名称, 証明者の名称 = item.証明者の名称 });
            }

        }

        #endregion

        /// <summary>
        /// ヘルプファイルを表示する。
        /// </summary>
        public void ShowHelp()
        {
            var topicID = HelpTopicID.確定申告書B_医療費控除額;
            HelpManager.Instance.ShowHelp(topicID);

            var idHelp = new OpeLogHelp();
            int opeLogId = idHelp.GetOpeLogId(topicID);
            // The operation log is written only when the topic maps to a nonzero id.
            if (opeLogId != 0)
            {
                var eventArg = new WriteOperationLogEventArg();
                eventArg.Type = OperationLogType.Help;
                eventArg.Id = opeLogId;
                _writeOperationLogEvent.Publish(eventArg);
            }
        }


        /// <summary>
        /// ModelからDataにデータを反映させる
        /// </summary>
        public void UpdateOriginal()
        {
            // The return is kept in a local because SumUp takes it by ref.
            所得税申告書 c = this._container.Resolve<所得税申告書_V2_0>();
            var data = c.申告書B.AsV20().Iryouhi.AsV90();

            data.セルフメディケーション税制の適用を受ける = this.ViewModel.セルフメディケーション税制の適用を受ける;
            data.医療費通知_額 = this.ViewModel.医療費通知_額;
            data.医療費通知_支払った額 = this.ViewModel.医療費通知_支払った額;
            data.医療費通知_補填される金額 = this.ViewModel.医療費通知_補填される金額;
            data.取組内容 = this.ViewModel.取組内容;
            data.発行者名 = this.ViewModel.発行者名;
            data.提出省略 = this.ViewModel.提出省略;

            // 医療
            data.明細.Clear();
            // Example: if 医療費リスト holds [A, empty, B], A gets Order 1 and B gets Order 2. Order
            // then restarts at 1 for 購入費リスト, and medical rows are added to 明細 before purchase
            // rows.
            int order = 0;
            foreach (var item in this.ViewModel.医療費リスト.Where(x => !x.IsEmpty))
            {
                item.Order = ++order;
                data.明細.Add(item.To申告書BIryouhi明細_V7_0());
            }

            order = 0;
            foreach (var item in this.ViewModel.購入費リスト.Where(x => !x.IsEmpty))
            {
                item.Order = ++order;
                data.明細.Add(item.To申告書BIryouhi明細_V7_0());
            }

            // 使用証明書
            data.使用証明書リスト.Clear();
            // Empty certificate rows, such as the padding row added in the constructor, are not
            // written back.
            foreach (var item in this.ViewModel.証明書リスト.Where(x => !x.IsEmpty))
            {
                data.使用証明書リスト.Add(new 医療費に係る使用証明書() { 証明年月日 = item.証明年月日, 証明書の名称 = item.証明書の名称, 証明者の名称 = item.証明者の名称 });
            }

            // Totals for the whole return are recomputed after the medical data has been replaced.
            var kaku = (this._container.Resolve<所得税申告書_Model>().Instance(typeof(申告書B_Model)) as 申告書B_Model);
            kaku.SumUp(ref c);
        }

        /// <summary>
        /// Webブラウザを使用して指定したURIの内容を表示する。
        /// </summary>
        /// <param name="uri">表示するURI</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void ShowUri(string uri)
        {
            // Any exception from starting the process is caught and ignored, so the caller carries
            // on.
            try
            {
                ProcessStartInfo psInfo = new ProcessStartInfo(uri);
                Process.Start(psInfo);
            }
            catch
            {
            }
        }
    }
}
