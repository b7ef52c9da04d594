/*
 * Presenter for the form-selection content: it stores the form diagnosis in the saved operation
 * navigation and publishes which return pages and attachments are chosen. It also exposes a Helper
 * element that mirrors those choices. Commit writes the choices as application-wide resource
 * flags, saves the settings model with a temporary reload handler that re-runs the return totals,
 * then publishes ChohyoSentakuChangedEvent. Helper reads the same resource keys through dynamic
 * resource references, so each Commit updates its status arrays. A DataReloadedEvent replaces the
 * Helper with a fresh one.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;
using System.Windows.Markup;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using System;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    /// <summary>
    /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ Presenter
    /// </summary>
    public class ShinkokushoSelectContentPresenter : NaviPresenterBase<IShinkokushoSelectContent>
    {
        /// <summary>
        /// Kept so the settings and return models are resolved on each call rather than held.
        /// </summary>
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;

        #region Constructor

        public ShinkokushoSelectContentPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            if (this.HelperObject == null)
            {
                this.HelperObject = new Helper();
            }
            //Data Reload Eventの購読
            _eventAggregator.GetEvent<DataReloadedEvent>().Subscribe(Reloaded ,ThreadOption.UIThread,true);
        }

        #endregion

        /// <summary>
        /// Used by content templates; Reloaded replaces the instance rather than updating it.
        /// </summary>
        public Helper HelperObject { get; private set; }

        /// <summary>
        /// コンテンツダイアログの状態を操作ナビインスタンスに保存する
        /// </summary>
        public void Save(操作ナビ.用紙診断 _用紙診断)
        {
            // Read-modify-write: the current navigation is loaded, only _B表ナビ.用紙診断 is replaced,
            // and the whole object is saved back, so other saved navigation parts are kept. If
            // nothing is saved yet, a new 操作ナビ holding just this diagnosis is saved.
            var _申告設定Model = _container.Resolve<申告設定_Model>();
            var _navi = _申告設定Model.LoadNavi() ?? new 操作ナビ();
            //操作ナビ.BEGIN
            if (_navi._B表ナビ == null)
            {
                _navi._B表ナビ = new 操作ナビ.B表ナビ();
            }
            _navi._B表ナビ.用紙診断 =_用紙診断;
            //操作ナビ.END
            _申告設定Model.SaveNavi(_navi);
        }

        /// <summary>
        /// コンテンツダイアログの状態を操作ナビインスタンスから取得する
        /// </summary>
        public 操作ナビ.用紙診断 Load()
        {
            // Any failure while resolving the model or loading the navigation is swallowed and
            // treated as no saved diagnosis. Null is also returned when no navigation or no _B表ナビ
            // exists.
            try
            {
                var _saved = _container.Resolve<申告設定_Model>().LoadNavi();
                if (_saved != null && _saved._B表ナビ != null)
                {
                    return _saved._B表ナビ.用紙診断;
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// A new Helper reads its resource-backed flags again from the current application
        /// resources; the string parameter is not read.
        /// </summary>
        private void Reloaded(string param)
        {
            this.HelperObject = new Helper();
        }

        /// <summary>
        /// Expects shinkokushoSelected with at least three entries and fuhyoSelected with at least
        /// five; shinkokushoSelected[0] is not read. Indexes 1 and 2 drive pages 3 and 4, and
        /// fuhyoSelected 0 to 4 drive the attachment flags in the order below.
        /// </summary>
        public void Commit(bool[] shinkokushoSelected, bool[] fuhyoSelected)
        {

            var _data = new ChohyoSentaku();
            // Writing these keys updates every dynamic resource reference to them, including the
            // matching properties of an existing Helper.
            Application.Current.Resources["KakuteiBPage3Visible"] = shinkokushoSelected[1];
            Application.Current.Resources["KakuteiBPage4Visible"] = shinkokushoSelected[2];
            Application.Current.Resources["KabuJotoVisible"] = fuhyoSelected[0];
            Application.Current.Resources["FuhyoJotoVisible"] = fuhyoSelected[1];
            Application.Current.Resources["SakimonoMeisaiVisible"] = fuhyoSelected[2];
            Application.Current.Resources["SakimonoFuhyoVisible"] = fuhyoSelected[3];
            Application.Current.Resources["JotoShotokuVisible"] = fuhyoSelected[4];

            // All six settings sets are read so 申告設定保存 can write them back together; only _sets
            // feeds anything else here.
            var _model = _container.Resolve<申告設定_Model>();
            var _表示設定データ読み込み = _model.表示設定データ読み込み();
            var _事業主データ読み込み = _model.事業主データ読み込み();
            var _事業所データ読み込み = _model.事業所データ読み込み();
            var _依頼税理士データ読み込み = _model.依頼税理士データ読み込み();
            var _控除額データ読み込み = _model.控除額データ読み込み();
            var _sets = _model.帳票選択データ読み込み();

            // Extra land-and-building sheets follow the saved count. With 土地建物用作成枚数 = 2, Visible2
            // is true and Visible3 false; with 3 or more, both are true. When fuhyoSelected[4] is
            // false, both are false whatever the count.
            if (fuhyoSelected[4])
            {
                Application.Current.Resources["JotoShotokuVisible2"] = _sets.土地建物用作成枚数 >= 2;
                Application.Current.Resources["JotoShotokuVisible3"] = _sets.土地建物用作成枚数 >= 3;
            }
            else
            {
                Application.Current.Resources["JotoShotokuVisible2"] = fuhyoSelected[4];
                Application.Current.Resources["JotoShotokuVisible3"] = fuhyoSelected[4];
            }



            // _data is filled from the loaded form selection before saving, but it is published
            // only after the save returns.
            _data.FromResource(_sets);//チェックした帳票がEventDataに格納

            // The handler is attached only around the save, so only reload notifications raised
            // during 申告設定保存 re-run the totals, and the model holds no handler after a normal
            // return.
            _model.DataReloadEvent += Model_DataReloaded;

            _model.申告設定保存(_事業主データ読み込み, _依頼税理士データ読み込み,    _事業所データ読み込み,   _表示設定データ読み込み,  _控除額データ読み込み,  _sets);

            _model.DataReloadEvent -= Model_DataReloaded;

            // Subscribers receive the selection only once the resources and saved settings already
            // reflect it.
            _container.Resolve<IEventAggregator>().GetEvent<ChohyoSentakuChangedEvent>().Publish(_data);
        }

        /// <summary>
        /// Order matters: the return model's cache is reloaded first so SumUpAll recalculates from
        /// the data just saved. _kihon is the container's 所得税申告書_V2_0 instance, passed by ref so
        /// SumUpAll may replace it; the result is not kept here.
        /// </summary>
        private void Model_DataReloaded(object sender, EventArgs e)
        {
            var _setGurdModel = _container.Resolve<所得税申告書_Model>();


            所得税申告書 _kihon = _container.Resolve<所得税申告書_V2_0>();
            //キャッシュのリロード 
            _setGurdModel.ReloadCache();
            //集計再実行
            _setGurdModel.SumUpAll(ref _kihon);

        }


        #region Helper class

        /// <summary>
        /// コンテンツテンプレート用のヘルパークラスです。
        /// </summary>
        public class Helper : FrameworkElement
        {
            /// <summary>
            /// Merging the application's resource dictionary lets the dynamic resource references
            /// below resolve from this element, which is created in code. Each reference is turned
            /// into a value through a ServiceProvider and set on a private dependency property, so
            /// later changes to those keys flow into the properties and fire their changed
            /// callbacks.
            /// </summary>
            public Helper()
            {
                this.Resources.MergedDictionaries.Add(System.Windows.Application.Current.Resources);
                var Page3Binding = new DynamicResourceExtension("KakuteiBPage3Visible");
                this.SetValue(Page3Property, Page3Binding.ProvideValue(new ServiceProvider()));
                var Page4Binding = new DynamicResourceExtension("KakuteiBPage4Visible");
                this.SetValue(Page4Property, Page4Binding.ProvideValue(new ServiceProvider()));
                var isUseEffectBinding = new DynamicResourceExtension("UseEffect");
                this.SetValue(IsUseEffectProperty, isUseEffectBinding.ProvideValue(new ServiceProvider()));
                var KabuJotoBinding = new DynamicResourceExtension("KabuJotoVisible");
                this.SetValue(KabuJotoProperty, KabuJotoBinding.ProvideValue(new ServiceProvider()));
                var FuhyoJotoBinding = new DynamicResourceExtension("FuhyoJotoVisible");
                this.SetValue(FuhyoJotoProperty, FuhyoJotoBinding.ProvideValue(new ServiceProvider()));
                var JotoShotokuBinding = new DynamicResourceExtension("JotoShotokuVisible");
                this.SetValue(JotoShotokuProperty, JotoShotokuBinding.ProvideValue(new ServiceProvider()));
            }

            #region DependencyProperty

            /// <summary>
            /// Outputs for templates. The callbacks always set index 0 of ShinkokushoSelectStatus
            /// to true, while indexes 1 and 2 follow Page3 and Page4. FuhyoSelectStatus holds
            /// KabuJoto, FuhyoJoto and JotoShotoku in that order; the other two flags written by
            /// Commit are not mirrored.
            /// </summary>
            public static DependencyProperty ShinkokushoSelectStatusProperty = DependencyProperty.Register("ShinkokushoSelectStatus", typeof(bool[]), typeof(Helper),
                        new PropertyMetadata(new bool[] { true, false, false }));
            public static DependencyProperty FuhyoSelectStatusProperty = DependencyProperty.Register("FuhyoSelectStatus", typeof(bool[]), typeof(Helper),
                        new PropertyMetadata(new bool[] { false, false, false }));
            #endregion

            #region DependencyProperty

            /// <summary>
            /// Private inputs fed only by the constructor's dynamic resource references; each one
            /// except IsUseEffect has a callback that rebuilds the matching status array.
            /// </summary>
            private static DependencyProperty Page3Property = DependencyProperty.Register("Page3", typeof(bool), typeof(Helper),
                                                    new PropertyMetadata(new PropertyChangedCallback(Page3PropertyChanged)));
            private static DependencyProperty Page4Property = DependencyProperty.Register("Page4", typeof(bool), typeof(Helper),
                                                    new PropertyMetadata(new PropertyChangedCallback(Page4PropertyChanged)));
            private static DependencyProperty KabuJotoProperty = DependencyProperty.Register("KabuJoto", typeof(bool), typeof(Helper),
                                                    new PropertyMetadata(new PropertyChangedCallback(KabuJotoPropertyChanged)));
            private static DependencyProperty FuhyoJotoProperty = DependencyProperty.Register("FuhyoJoto", typeof(bool), typeof(Helper),
                                                    new PropertyMetadata(new PropertyChangedCallback(FuhyoJotoPropertyChanged)));
            private static DependencyProperty JotoShotokuProperty = DependencyProperty.Register("JotoShotoku", typeof(bool), typeof(Helper),
                                                    new PropertyMetadata(new PropertyChangedCallback(JotoShotokuPropertyChanged)));
            private static DependencyProperty IsUseEffectProperty = DependencyProperty.Register("IsUseEffect", typeof(bool), typeof(Helper),
                                                    new PropertyMetadata());
            #endregion

            #region Private Property

            /// <summary>
            /// Read-only view of the UseEffect application resource.
            /// </summary>
            public bool IsUseEffect
            {
                get
                {
                    return (bool)GetValue(IsUseEffectProperty);
                }
            }

            public bool[] ShinkokushoSelectStatus
            {
                get { return (bool[])GetValue(ShinkokushoSelectStatusProperty); }
                set { SetValue(ShinkokushoSelectStatusProperty, value); }
            }

            public bool[] FuhyoSelectStatus
            {
                get { return (bool[])GetValue(FuhyoSelectStatusProperty); }
                set { SetValue(FuhyoSelectStatusProperty, value); }
            }


            private bool Page3
            {
                get { return (bool)GetValue(Page3Property); }
            }

            private bool Page4
            {
                get { return (bool)GetValue(Page4Property); }
            }

            private bool KabuJoto
            {
                get { return (bool)GetValue(KabuJotoProperty); }
            }
            private bool FuhyoJoto
            {
                get { return (bool)GetValue(FuhyoJotoProperty); }
            }

            private bool JotoShotoku
            {
                get { return (bool)GetValue(JotoShotokuProperty); }
            }

            #endregion

            #region DependencyProperty Changed

            /// <summary>
            /// ページ３の依存プロパティが変更された時の処理です。
            /// </summary>
            protected static void Page3PropertyChanged(DependencyObject d,
                                                   DependencyPropertyChangedEventArgs e)
            {
                // A new array is built on every change because setting the same array reference
                // would raise no change. For example, with Page4 already true, Page3 changing to
                // true gives { true, true, true }. Values that are not bool are ignored.
                Helper _this;
                _this = d as Helper;
                if (_this == null)
                    return;
                if (e.NewValue is bool)
                {
                    _this.ShinkokushoSelectStatus = new bool[] { true, (bool)e.NewValue, _this.Page4 };
                }
            }

            /// <summary>
            /// ページ４の依存プロパティが変更された時の処理です。
            /// </summary>
            protected static void Page4PropertyChanged(DependencyObject d,
                                                   DependencyPropertyChangedEventArgs e)
            {
                Helper _this;
                _this = d as Helper;
                if (_this == null)
                    return;
                if (e.NewValue is bool)
                {
                    _this.ShinkokushoSelectStatus = new bool[] { true, _this.Page3, (bool)e.NewValue };
                }
            }
            /// <summary>
            /// 株式譲渡の依存プロパティ
            /// </summary>
            protected static void KabuJotoPropertyChanged(DependencyObject d,
                                                   DependencyPropertyChangedEventArgs e)
            {
                Helper _this;
                _this = d as Helper;
                if (_this == null)
                    return;
                if (e.NewValue is bool)
                {
                    // Each transfer callback rebuilds the full three-flag array, taking the
                    // changed flag from NewValue and the other two from the current property
                    // values.
                    _this.FuhyoSelectStatus = new bool[] { (bool)e.NewValue, _this.FuhyoJoto, _this.JotoShotoku };
                }
            }
            /// <summary>
            /// 不動産譲渡の依存プロパティは変更された時の処理です。
            /// </summary>
            protected static void FuhyoJotoPropertyChanged(DependencyObject d,
                                                   DependencyPropertyChangedEventArgs e)
            {
                Helper _this;
                _this = d as Helper;
                if (_this == null)
                    return;
                if (e.NewValue is bool)
                {
                    _this.FuhyoSelectStatus = new bool[] { _this.KabuJoto, (bool)e.NewValue, _this.JotoShotoku };
                }
            }
            /// <summary>
            /// 土地建物用の依存プロパティは変更された時の処理です。
            /// </summary>
            protected static void JotoShotokuPropertyChanged(DependencyObject d,
                                                   DependencyPropertyChangedEventArgs e)
            {
                Helper _this;
                _this = d as Helper;
                if (_this == null)
                    return;
                if (e.NewValue is bool)
                {
                    _this.FuhyoSelectStatus = new bool[] { _this.KabuJoto, _this.FuhyoJoto, (bool)e.NewValue };
                }
            }
            #endregion
        }
        /// <summary>
        /// Minimal service provider passed to DynamicResourceExtension.ProvideValue, since Helper
        /// calls the extension from code rather than from XAML.
        /// </summary>
        private class ServiceProvider : IServiceProvider, IProvideValueTarget
        {
            public object TargetObject { get; private set; }

            public object TargetProperty { get; private set; }

            /// <summary>
            /// Only IProvideValueTarget is answered, with this instance; any other service type
            /// yields null.
            /// </summary>
            public object GetService(Type serviceType)
            {
                if (serviceType == typeof(IProvideValueTarget))
                    return this;
                return null;
            }

            internal void SetData(object targetObject, object targetProperty)
            {
                this.TargetObject = targetObject;
                this.TargetProperty = targetProperty;
            }
        }
        #endregion
    }
}
