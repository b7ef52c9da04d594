using System;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// ナビ表示モードが変わった時のイベント
    /// </summary>
    /// <history>
    /// 2019/11/07 消費税ナビ画面の開く動作について Ver.24.0.0
    /// </history>
    public class NaviViewModeChangedEvent : CompositePresentationEvent<NaviViewModeChangedEventArg>
    {
    }

    /// <summary>
    /// ナビ表示モードが変わった時のイベントに使用するイベント引数
    /// </summary>
    public class NaviViewModeChangedEventArg
    {
        /// <summary>
        /// ナビ幅
        /// </summary>
        public double NaviWidth { get; private set; }

        /// <summary>
        /// ナビ最大幅
        /// </summary>
        public double NaviMaxWidth { get; private set; }

        /// <summary>
        /// ナビ最小幅
        /// </summary>
        public double NaviMinWidth { get; private set; }

        /// <summary>
        /// アニメーションを実施するかどうか
        /// True: 実施する False: 実施しない
        /// </summary>
        public bool DoesAnimation { get; private set; }

        /// <summary>
        /// ナビアニメーション終了後に呼ばれるイベント
        /// </summary>
        public EventHandler NaviAnimationCompleted { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="naviWidth">ナビ幅</param>
        /// <param name="naviMaxWidth">ナビ最大幅</param>
        /// <param name="naviMinWidth">ナビ最小幅</param>
        /// <param name="doAnimation">アニメーションを実施するかどうか</param>
        public NaviViewModeChangedEventArg(double naviWidth, double naviMaxWidth, double naviMinWidth, bool doAnimation)
        {
            NaviWidth = naviWidth;
            NaviMaxWidth = naviMaxWidth;
            NaviMinWidth = naviMinWidth;
            DoesAnimation = doAnimation;
            // A no-op handler is assigned so subscribers can invoke NaviAnimationCompleted without
            // a null check.
            NaviAnimationCompleted = (sender, e) => { };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="naviWidth">ナビ幅</param>
        /// <param name="naviMaxWidth">ナビ最大幅</param>
        /// <param name="naviMinWidth">ナビ最小幅</param>
        /// <param name="doAnimation">アニメーションを実施するかどうか</param>
        /// <param name="action">アニメーション終了後にactionを実施する</param>
        public NaviViewModeChangedEventArg(double naviWidth, double naviMaxWidth,
                double naviMinWidth, bool doAnimation, Action action)
                : this(naviWidth, naviMaxWidth, naviMinWidth, doAnimation)
        {
            // The action is wrapped and sender and args are dropped; a null action would throw
            // only when the animation completes.
            NaviAnimationCompleted = (sender, e) => action();
        }
    }
}
