/*
 * Lets the presenter resize the employee-selector column at once, or animate it or the navigation
 * column open or closed with a completion callback.
 */
using System;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoMainFrameView
{
    public interface INenchoMainFrameView
    {
        void ShowHideEmployeeSelectorColumn(bool isSHow);

        void DoAnimationNenchoNaviGrid(bool isVisible, Action animationCompletedAction);

        void DoAnimationEmployeeSelectorGrid(bool isVisible, Action animationCompletedAction);
    }
}
