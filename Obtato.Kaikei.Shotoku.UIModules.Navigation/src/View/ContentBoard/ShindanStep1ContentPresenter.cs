/*
 * Gives its view the step 1 self-diagnosis answers of the B表 navigation and writes edited answers
 * back to disk. Initialize points StepData at step 1 of the container's 操作ナビ and pre-answers the
 * income types implied by the launcher start point; it runs at construction and again on each
 * NaviReloadedEvent. Save instead reloads the stored data and replaces only step 1's 申告診断.
 */
using System;
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;


namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    public class ShindanStep1ContentPresenter : NaviPresenterBase<IShindanStep1Content>
    {
        private IUnityContainer _container;

        public ShindanStep1ContentPresenter(IUnityContainer container, IEventAggregator eventAggregator) : base(container, eventAggregator)
        {
            _container = container;
            // The final true keeps a strong reference to the handler, which runs on the publishing
            // thread.
            eventAggregator.GetEvent<NaviReloadedEvent>().Subscribe(NaviReloaded, ThreadOption.PublisherThread, true);
            this.Initialize();
        }

        #region 電子申告診断

        // できることに従ったステップデータの保持
        public 操作ナビ.申告ステップ StepData { get; private set; }

        /// <summary>
        /// データを保存する
        /// </summary>
        /// <param name="_申告診断"></param>
        public void Save(操作ナビ.申告診断 _申告診断)
        {
            // 中途データは、下記データ以外は、ビューモデルで保持したままの状態に保つ
            // （データを消さないように）
            申告設定_Model model = _container.Resolve<申告設定_Model>();
            操作ナビ data = model.LoadNavi() ?? new 操作ナビ();

            if (data._B表ナビ == null) data._B表ナビ = new 操作ナビ.B表ナビ();

            if (data._B表ナビ.ステップ1 == null) data._B表ナビ.ステップ1 = new 操作ナビ.申告ステップ();
            data._B表ナビ.ステップ1.申告診断 = _申告診断;

            model.SaveNavi(data);
        }

        public bool IsNotIppan { get; set; }
        public bool IsNotNogyo { get; set; }
        public bool IsNotFudosan { get; set; }

        private void Initialize()
        {
            // データハンドリング
            操作ナビ result = this.Container.Resolve<操作ナビ>();
            // Requires _B表ナビ to be non-null on the resolved object; StepData refers to that step
            // object itself, so changes made through it show up in the resolved 操作ナビ.
            this.StepData = result._B表ナビ.ステップ1;

            // 取得するスタート地点により初期化
            var temp = this.Container.Resolve<NaviLauncherModel>();
            // Each flag is true only when none of its start points is set: IsBlueIppan true gives
            // IsNotIppan false, and farming has only the blue start point.
            this.IsNotIppan = !temp.IsBlueIppan && !temp.IsWhiteIppan;
            this.IsNotFudosan = !temp.IsBlueFudosan && !temp.IsWhiteFudosan;
            this.IsNotNogyo = !temp.IsBlueNogyo;

            // Answers are only ever set to true here and never cleared, so a reload cannot undo an
            // earlier answer.
            if (!this.IsNotIppan)
            {
                this.StepData.申告診断.回答リスト["事業（営業等）所得"].回答状態 = true;
            }
            if (!this.IsNotNogyo)
            {
                this.StepData.申告診断.回答リスト["事業（農業）所得"].回答状態 = true;
            }
            if (!this.IsNotFudosan)
            {
                this.StepData.申告診断.回答リスト["不動産所得"].回答状態 = true;
            }
        }

        /// <summary>
        /// The string payload is ignored; reinitializing re-reads the container's 操作ナビ and
        /// reapplies the launcher answers.
        /// </summary>
        void NaviReloaded(string param)
        {
            this.Initialize();
        }
        #endregion
    }
}
