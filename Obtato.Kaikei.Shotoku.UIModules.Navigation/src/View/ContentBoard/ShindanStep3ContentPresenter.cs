/*
 * Gives its view the step 3 self-diagnosis data of the B表 navigation and saves the edited answers.
 * Initialize rebinds StepData to step 3 of the container's 操作ナビ at construction and again on each
 * NaviReloadedEvent. Save loads the stored navigation data, creates any missing level, and
 * replaces only step 3's 申告診断 before writing it back.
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
    public class ShindanStep3ContentPresenter : NaviPresenterBase<IShindanStep3Content>
    {
        private IUnityContainer _container;

        public ShindanStep3ContentPresenter(IUnityContainer container, IEventAggregator eventAggregator) : base(container, eventAggregator)
        {
            _container = container;
            // The true argument keeps a strong reference to this handler, and the handler runs on
            // the publishing thread.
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
            // Starting from the stored data keeps every other step, cursor and checklist exactly
            // as they were on disk.
            操作ナビ data = model.LoadNavi() ?? new 操作ナビ();

            if (data._B表ナビ == null) data._B表ナビ = new 操作ナビ.B表ナビ();

            if (data._B表ナビ.ステップ3 == null) data._B表ナビ.ステップ3 = new 操作ナビ.申告ステップ();
            data._B表ナビ.ステップ3.申告診断 = _申告診断;

            model.SaveNavi(data);
        }

        private void Initialize()
        {
            // データハンドリング
            操作ナビ result = this.Container.Resolve<操作ナビ>();
            // Takes the step by reference and requires _B表ナビ to be non-null on the resolved
            // object.
            this.StepData = result._B表ナビ.ステップ3;
        }

        void NaviReloaded(string param)
        {
            this.Initialize();
        }
        #endregion
    }
}
