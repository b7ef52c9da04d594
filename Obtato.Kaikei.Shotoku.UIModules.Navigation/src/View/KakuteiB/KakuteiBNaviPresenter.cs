/*
 * Presenter for the B表 navigation view. It exposes the navigation data, commands that open a side
 * panel or start a light-box scenario, and saving and loading of the user's progress. The
 * constructor builds the commands, prepares each page's spot list and resolves 操作ナビ last. A page
 * whose list is still empty stores its own setup method on the list for later use. Save merges
 * only the cursor, expand state and checklists into the stored data, and Load reports through
 * IsDataInitialized whether the stored 用紙診断 is absent.
 */
using System;
using System.Collections.Generic;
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

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.KakuteiB
{
    public class KakuteiBNaviPresenter : NaviPresenterBase<IKakuteiBNavi>
    {
        private IUnityContainer _container;

        // ナビゲーションデータ
        public 操作ナビ NaviData { get; private set; }

        // サイドパネルへの遷移
        public DelegateCommand<string> SideViewCommand { get; private set; }

        // ライトボックスの開始
        public DelegateCommand<string> SenarioLightBoxCommand { get; private set; }

        public KakuteiBNaviPresenter(IUnityContainer container, IEventAggregator eventAggregator) : base(container, eventAggregator)
        {
            _container = container;

            // サイドパネルへの遷移
            this.SideViewCommand =
                new DelegateCommand<string>(
                    (string p) => { eventAggregator.GetEvent<SideViewEvent>().Publish(new SideViewEventArgs("KakuteiBSide", p)); },
                    (string p) => { return true; });

            // ライトボックスの開始
            SequenceGenerator generator = new SequenceGenerator(container, eventAggregator);
            // Like SideViewCommand, which publishes a SideViewEvent pairing the fixed
            // "KakuteiBSide" with the parameter, this command is always executable; every
            // execution shares the one SequenceGenerator made above and passes the parameter to
            // StartNavi.
            this.SenarioLightBoxCommand =
                new DelegateCommand<string>(
                    (string p) => { generator.StartNavi(p); },
                    (string p) => { return true; });

            // 各ページのスポットリストの作成
            this.InitilizeMessagesP1();
            // Each page resolves its own named NaviSpotlist; pages 1 to 4_1 defer themselves when
            // their list is empty, while 4_2 runs unconditionally.
            this.InitilizeMessagesP2();
            this.InitilizeMessagesP3();
            this.InitilizeMessagesP4_1();
            this.InitilizeMessagesP4_2();

            // Resolved after the spot lists are prepared and not refreshed anywhere else in this
            // class.
            this.NaviData = this.Container.Resolve<操作ナビ>();
        }

        /// <summary>
        /// Set only by Load: true when no B表 data is stored or its 用紙診断 is null, false when 用紙診断 is
        /// present.
        /// </summary>
        public bool IsDataInitialized { get; private set; }

        /// <summary>
        /// データを保存する
        /// </summary>
        /// <param name="_B表ナビ"></param>
        public void Save(操作ナビ.B表ナビ _B表ナビ)
        {
            // 中途データは、下記データ以外は、ビューモデルで保持したままの状態に保つ
            // （データを消さないように）
            申告設定_Model model = _container.Resolve<申告設定_Model>();
            // Starting from disk keeps each step's 申告診断, written by the diagnosis step presenters,
            // intact through this save.
            操作ナビ data = model.LoadNavi() ?? new 操作ナビ();

            if (data._B表ナビ == null) data._B表ナビ = new 操作ナビ.B表ナビ();

            if (data._B表ナビ.ステップ1 == null) data._B表ナビ.ステップ1 = new 操作ナビ.申告ステップ();
            if (data._B表ナビ.ステップ2 == null) data._B表ナビ.ステップ2 = new 操作ナビ.申告ステップ();
            if (data._B表ナビ.ステップ3 == null) data._B表ナビ.ステップ3 = new 操作ナビ.申告ステップ(); 
            // The stored side is made complete here, but the argument's four steps are read
            // directly and must all be non-null.
            if (data._B表ナビ.ステップ4 == null) data._B表ナビ.ステップ4 = new 操作ナビ.申告ステップ();

            // カーソルデータの更新
            data._B表ナビ.カーソル_ID = _B表ナビ.カーソル_ID;
            // The cursor position is taken from the argument; the ID and the index are copied
            // together.
            data._B表ナビ.カーソル_Index = _B表ナビ.カーソル_Index;

            // 展開状態、チェックリストだけは、Disk上のデータを更新する
            data._B表ナビ.ステップ1.展開状態 = _B表ナビ.ステップ1.展開状態;
            // Only 展開状態 and 入力チェックリスト are taken from the argument for each step; every other field
            // of the stored steps is kept.
            data._B表ナビ.ステップ1.入力チェックリスト = _B表ナビ.ステップ1.入力チェックリスト;

            data._B表ナビ.ステップ2.展開状態 = _B表ナビ.ステップ2.展開状態;
            data._B表ナビ.ステップ2.入力チェックリスト = _B表ナビ.ステップ2.入力チェックリスト;

            data._B表ナビ.ステップ3.展開状態 = _B表ナビ.ステップ3.展開状態;
            data._B表ナビ.ステップ3.入力チェックリスト = _B表ナビ.ステップ3.入力チェックリスト;

            data._B表ナビ.ステップ4.展開状態 = _B表ナビ.ステップ4.展開状態;
            data._B表ナビ.ステップ4.入力チェックリスト = _B表ナビ.ステップ4.入力チェックリスト;

            model.SaveNavi(data);
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public 操作ナビ.B表ナビ Load()
        {
            // Any exception while resolving or loading is swallowed, null is returned, and
            // IsDataInitialized keeps its previous value.
            try
            {
                申告設定_Model model = _container.Resolve<申告設定_Model>();
                操作ナビ data = model.LoadNavi();

                if (data != null && data._B表ナビ != null)
                {
                    // For example, stored data with 用紙診断 set gives false, and without it gives
                    // true.
                    this.IsDataInitialized = data._B表ナビ.用紙診断 == null ? true : false;
                    return data._B表ナビ;
                }
                // Reached when nothing is stored or the stored data has no B表 part; the method
                // then returns null.
                this.IsDataInitialized = true;
            }

            catch { }

            return null;
        }

        /// <summary>
        /// 申告一表の説明
        /// </summary>
        private void InitilizeMessagesP1()
        {
            NaviSpotlist defaults = this.Container.Resolve<NaviSpotlist>("KakuteiBPage1");
            // With a populated list, two named spots each get a MessageBorder whose text comes
            // from the "NavigationMessages" resource dictionary; both spot keys must exist in the
            // list.
            if (defaults != null && defaults.Count > 0)
            {
                List<FrameworkElement> spot1 = defaults["NAVI_別表1"].Decorations;
                MessageBorder msg1 = new MessageBorder();
                msg1.MessageLine = this.Container.Resolve<ResourceDictionary>("NavigationMessages")["申告一表_住所氏名等"] as string;
                spot1.Add(msg1);

                List<FrameworkElement> spot2 = defaults["NAVI_還付される税金の受取場所"].Decorations;
                MessageBorder msg2 = new MessageBorder();
                msg2.MessageLine = this.Container.Resolve<ResourceDictionary>("NavigationMessages")["申告一表_還付される税金の受取場所"] as string;
                spot2.Add(msg2);

                this.CommonLightBoxMessage(defaults);
                // Clearing the stored action records that this page has been set up.
                defaults.LazyInitializeMessage = null;
            }
            else
            {
                // An empty list stores this method as its LazyInitializeMessage and is registered
                // again under the same name, so a later call can repeat the count check.
                defaults.LazyInitializeMessage = new Action(this.InitilizeMessagesP1);
                this.Container.RegisterInstance<NaviSpotlist>("KakuteiBPage1", defaults);
            }
        }

        /// <summary>
        /// 給与所得、公的年金等の説明
        /// </summary>
        private void InitilizeMessagesP2()
        {
            NaviSpotlist defaults = this.Container.Resolve<NaviSpotlist>("KakuteiBPage2");
            if (defaults != null && defaults.Count > 0)
            {
                // Pages 2, 3 and 4_1 add no spot-specific messages, only the common light-box
                // ones.
                this.CommonLightBoxMessage(defaults);
                defaults.LazyInitializeMessage = null;
            }
            else
            {
                defaults.LazyInitializeMessage = new Action(this.InitilizeMessagesP2);
                this.Container.RegisterInstance<NaviSpotlist>("KakuteiBPage2", defaults);
            }
        }

        /// <summary>
        /// 雑所得以外の説明
        /// </summary>
        private void InitilizeMessagesP3()
        {
            NaviSpotlist defaults = this.Container.Resolve<NaviSpotlist>("KakuteiBPage3");
            if (defaults != null && defaults.Count > 0)
            {
                this.CommonLightBoxMessage(defaults);
                defaults.LazyInitializeMessage = null;
            }
            else
            {
                defaults.LazyInitializeMessage = new Action(this.InitilizeMessagesP3);
                this.Container.RegisterInstance<NaviSpotlist>("KakuteiBPage3", defaults);
            }
        }

        /// <summary>
        /// 雑所得の説明
        /// </summary>
        private void InitilizeMessagesP4_1()
        {
            NaviSpotlist defaults = this.Container.Resolve<NaviSpotlist>("KakuteiBPage4_1");
            if (defaults != null && defaults.Count > 0)
            {
                this.CommonLightBoxMessage(defaults);
                defaults.LazyInitializeMessage = null;
            }
            else
            {
                defaults.LazyInitializeMessage = new Action(this.InitilizeMessagesP4_1);
                this.Container.RegisterInstance<NaviSpotlist>("KakuteiBPage4_1", defaults);
            }
        }

        /// <summary>
        /// 雑所得の説明
        /// </summary>
        private void InitilizeMessagesP4_2()
        {
            NaviSpotlist defaults = this.Container.Resolve<NaviSpotlist>("KakuteiBPage4_2");
            // Unlike the other pages there is no count check, so the common messages run, the
            // action is cleared and the list is registered again even when it is empty.
            this.CommonLightBoxMessage(defaults);
            defaults.LazyInitializeMessage = null;
            this.Container.RegisterInstance<NaviSpotlist>("KakuteiBPage4_2", defaults);
        }
    }
}
