/*
 * Bridges print layout and drawing to a host-supplied provider reached through an RWController.
 * The dynamic view models call RequestDynamicText and RequestDynamicFont, which use the controller
 * held directly, while free-paint drawing fetches the controller through the delegate at call
 * time. Each constructor sets only one of the two fields. For free-paint the provider receives a
 * borrowed device context, wrapped so that disposing the wrapper does not free the handle owned by
 * the Graphics object.
 */
using System;
using Obtato.CommonApp.Print.control;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.Framework;
using Obtato.CommonApp.Print.Frame;

namespace Obtato.CommonApp.Print.provider
{
    class ProviderWrapper
    {
        private RWController _controller;
        private Func<RWController> _controllerMethod;

        internal ProviderWrapper(RWController controller)
        {
            _controller = controller;
        }

        internal ProviderWrapper(Func<RWController> controllerMethod)
        {
            _controllerMethod = controllerMethod;
        }

        /// <summary>
        /// dataId is evaluated once now for the label, then again with the other three delegates on
        /// every Value read, so each read re-queries the provider with the current values.
        /// </summary>
        internal ViewModelBase<string> GetDynamicTextViewModel(
            Func<int> dataId,
            Func<int> nestLevel,
            Func<int> line,
            Func<LayoutProcess> proc
        )
        {
            // 文字列用の簡易的なViewModelクラス
            return new DynamicViewModel<string>(
                dataId(),
                () => RequestDynamicText(dataId(), nestLevel(), line(), proc())
            );
        }

        internal ViewModelBase<frFontProperty> GetDynamicFontViewModel(
            Func<int> id,
            Func<frFontProperty> fontProperty
        )
        {
            // フォント用の簡易的なViewModelクラス
            return new DynamicViewModel<frFontProperty>(
                id(),
                () => RequestDynamicFont(id(), fontProperty())
            );
        }

        private class DynamicViewModel<T> : ViewModelBase<T>
        {
            private Func<T> _modelMethod;

            internal DynamicViewModel(int id, Func<T> modelMethod)
            {
                _modelMethod = modelMethod;
                // For string and id 5 this gives "DynamicSystem.String5ViewModel".
                Label = "Dynamic" + typeof(T).ToString() + id.ToString() + "ViewModel";
            }

            public override bool IsFixedValue { get { return false; } }

            // Viewの描画命令でValueを呼ぶ度に、ユーザのプログラムからその値を取得
            public override T Value { get { return _modelMethod(); } }
        }

        /// <summary>
        /// 自由画式で描画するViewのPaint命令を受け取った時にコールされる
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dc"></param>
        /// <param name="rect"></param>
        internal void RequestDrawFreePaint(int id, System.Drawing.Graphics dc, RECT rect)
        {
            // The controller is resolved on every paint call, not cached.
            RWController controller = _controllerMethod();
            if (controller != null && controller.Provider() != null)
            {
                /// dispose しない．．．
                WrapRealDC wrapperDC = new WrapRealDC(dc.GetHdc());
                // The Graphics object is locked from GetHdc until ReleaseHdc below, so the
                // provider must draw only through the HDC in between.
                controller.Provider().notifyFreePaint(id, wrapperDC, rect);
                // Hands the HDC back to the Graphics, which stays its owner.
                dc.ReleaseHdc();
            }
        }

        /// <summary>
        /// レイアウト確定で伝達されたフォント情報を更新する
        /// </summary>
        /// <param name="id">フォントのデータID</param>
        /// <param name="font">フォント</param>
        /// <returns>なし</returns>
        internal frFontProperty RequestDynamicFont(int id, frFontProperty font)
        {
            // フォント情報の適用対象
            frTextProperty text = new frTextProperty();
            // The font travels inside a vertically centred text property, so the controller
            // receives a full property by ref and may replace its font.
            text.verticalPosition = frTextPosition.CENTER;
            text.font = font;

            if (_controller != null)
            {
                _controller.RequestDynamicFont(id, ref text);
            }

            // Without a controller, the input font comes back unchanged.
            return text.font;
        }

        /// <summary>
        /// レイアウト時に 動的テキストデータ を取得する
        /// </summary>
        /// <param name="dataId">取得する動的テキストID</param>
        /// <returns>動的テキスト</returns>
        internal string RequestDynamicText(int dataId, int nestLevel, int line, LayoutProcess proc)
        {
            // 取得予定の動的テキスト
            string value = "";

            if (_controller != null && _controller.Provider() != null)
            {
                // Provider() is null-checked here, as in the free-paint path. If the host
                // leaves the value unchanged, the empty string is returned.
                _controller.Provider().notifyRequestEntryData(dataId, ref value, nestLevel, line, proc);
            }

            return value;
        }



        /// <summary>
        /// リソース解放のためのクラス．
        /// 別途ビューからHDCのハンドルにアクセスしてその値を使って描画をするため pinvokeset の release 動作をキャンセルするコードを挟む
        /// </summary>
        private class WrapRealDC : Obtato.CommonApp.Print.Win32Wrapper.HDC
        {
            protected override bool ReleaseHandle()
            {
                // Clears only this wrapper's copy instead of calling DeleteDC or ReleaseDC,
                // because the HDC belongs to the Graphics that issued it and goes back through
                // ReleaseHdc.
                this.handle = global::System.IntPtr.Zero;
                return true;
            }
            internal WrapRealDC(global::System.IntPtr dc) : base()
            {
                this.handle = dc;
            }

        }
    }
}
