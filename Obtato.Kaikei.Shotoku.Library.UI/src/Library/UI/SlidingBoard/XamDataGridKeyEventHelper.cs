/*
 * Adds Enter, Tab and Escape handling to XamDataGrids through PreviewKeyDown handlers, so keys are
 * caught before cell editors see them. Enter without Ctrl, and Tab, both go through OnMoveField.
 * That method commits the edit, moves to the next cell (or previous cell with Shift), and moves
 * focus out of the grid when the active cell does not change. Two attached properties, read from
 * the active cell's Field, alter that path: one first tries moving focus between controls inside
 * the cell, the other ignores the key when it comes from outside the grid. The class keeps no
 * per-instance state, so one instance can serve several grids; each Apply call adds another
 * handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Infragistics.Windows.DataPresenter;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// XamDataGridのEnter制御を実現する
    /// </summary>
    /// <history>
    /// 2010/01/06 新規追加 
    /// </history>
    public class XamDataGridKeyEventHelper
    {
        /// <summary>
        /// 現在のカーソルにより、フィールド内フォーカス移動を試みるかを指定する。
        /// </summary>
        /// <history>
        /// 2012/02/03 新規追加 
        /// </history>
        public static readonly DependencyProperty IsTryToMoveFocusInCellProperty = DependencyProperty.RegisterAttached("IsTryToMoveFocusInCell", typeof(bool), typeof(XamDataGridKeyEventHelper), new UIPropertyMetadata(false));

        /// <summary>
        /// ポップアップが開いたときに、Enterキーによるフォーカス移動を抑止するかを取得する
        /// </summary>
        /// <history>
        /// 2016/06/24 新規追加 
        /// </history>
        public static readonly DependencyProperty IsSuspendTabMoveOnEnterKeyOnPopupProperty = DependencyProperty.RegisterAttached("IsSuspendTabMoveOnEnterKeyOnPopup", typeof(bool), typeof(XamDataGridKeyEventHelper), new UIPropertyMetadata(false));

        /// <summary>
        /// XamDataGridフィールド内にフォーカスを促すかどうかを取得する
        /// <remarks>
        /// 「発生源からの経路で一時的にフォーカスがあたっているもの」への対応
        /// </remarks>
        /// </summary>
        /// <returns>
        /// Enter移動後にXamDataGridフィールド内にフォーカスを促すかどうか。
        /// true：する
        /// </returns>
        /// <history>
        /// 2012/02/03 新規追加 
        /// </history>
        public static bool GetIsTryToMoveFocusInCell(DependencyObject obj)
        {
            // OnMoveField reads this from the active cell's Field, so it takes effect when set on
            // Field objects; the default is false.
            return (bool)obj.GetValue(IsTryToMoveFocusInCellProperty);
        }

        /// <summary>
        /// XamDataGridフィールド内にフォーカスを促すかどうかを設定する
        /// <remarks>
        /// 「発生源からの経路で一時的にフォーカスがあたっているもの」への対応
        /// </remarks>
        /// </summary>
        /// <param name="obj">対象オブジェクト</param>
        /// <param name="value">Enter移動後にXamDataGridフィールド内にフォーカスを促すかどうか</param>
        /// <history>
        /// 2012/02/03 新規追加 
        /// </history>
        public static void SetIsTryToMoveFocusInCell(DependencyObject obj, bool value)
        {
            obj.SetValue(IsTryToMoveFocusInCellProperty, value);
        }

        /// <summary>
        /// ポップアップが開いたときに、Enterキーによるフォーカス移動を抑止するかを取得する
        /// </summary>
        /// <param name="obj">対象オブジェクト</param>
        /// <returns>
        /// ポップアップが開いたときに、Enterキーによるフォーカス移動を抑止するか。true：抑止する
        /// </returns>
        /// <history>
        /// 2016/06/24 新規追加
        /// </history>
        public static bool GetIsSuspendTabMoveOnEnterKeyOnPopup(DependencyObject obj)
        {
            // Also read from the active cell's Field by OnMoveField, for both Enter and Tab; the
            // default is false.
            return (bool)obj.GetValue(IsSuspendTabMoveOnEnterKeyOnPopupProperty);
        }

        /// <summary>
        /// ポップアップが開いたときに、Enterキーによるフォーカス移動を抑止する
        /// </summary>
        /// <param name="obj">対象オブジェクト</param>
        /// <param name="value">ポップアップが開いたときに、Enterキーによるフォーカス移動を抑止するか。true：抑止する</param>
        /// <history>
        /// 2016/06/24 新規追加
        /// </history>
        public static void SetIsSuspendTabMoveOnEnterKeyOnPopup(DependencyObject obj, bool value)
        {
            obj.SetValue(IsSuspendTabMoveOnEnterKeyOnPopupProperty, value);
        }

        /// <summary>
        /// XamDataGridのEnter制御を実行
        /// </summary>
        /// <param name="grid">XamDataGrid</param>
        /// <history>
        /// 2010/01/06 新規追加 
        /// </history>
        public void ApplyEnterKey(XamDataGrid grid)
        {
            // A null callback means the grid's own CellNextByTab or CellPreviousByTab commands
            // perform the move.
            ApplyEnterKey(grid, null);
        }
        /// <summary>
        /// XamDataGridのEnter制御を実行
        /// </summary>
        /// <param name="grid">XamDataGrid</param>
        /// <param name="onMoveFocusByTab">Tab を押してフォーカスを移動したときのイベント</param>
        /// <history>
        /// 2013/11/07 新規追加 
        /// </history>
        public void ApplyEnterKey(XamDataGrid grid, Action<object, bool> onMoveFocusByTab)
        {
            if (grid == null)
            {
                return;
            }

            // PreviewKeyDown tunnels, so Enter is intercepted before the focused cell editor can
            // act on it.
            grid.PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Return)
                {
                    // Ctrl+Enter only commits the edit and does not move; the event is left
                    // unhandled, so the key continues on to the editor.
                    if ((Keyboard.Modifiers & ModifierKeys.Control) > 0)
                    {
                        grid.ExecuteCommand(DataPresenterCommands.EndEditModeAndAcceptChanges);
                    }
                    else
                    {
                        OnMoveField(s, e, grid, onMoveFocusByTab);
                    }
                }
            };
        }

        /// <summary>
        /// XamDataGridのEnter を実行処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">キー押下イベント引数</param>
        /// <param name="grid">データグリッド</param>
        /// <param name="onMoveFocusByTab">Tab を押してフォーカスを移動したときのイベント</param>
        /// <history>
        /// 2018/12/24 プレビュー時のEnter・Tabキー挙動変更対応（DEまで） Ver.24.0.0
        /// </history>
        private void OnMoveField(object sender, KeyEventArgs e, XamDataGrid grid, Action<object, bool> onMoveFocusByTab)
        {
            // The active cell is captured before any move; comparing it with the active cell
            // afterwards shows whether the grid actually moved.
            var cell = grid.ActiveCell;
            bool isShiftKeyDown = (Keyboard.Modifiers & ModifierKeys.Shift) > 0;

            // ポップアップが開いたときに、Enterキーによるフォーカス移動を抑止する場合で、
            // かつフォーカスがあたっている要素がグリッドの外にある場合、Enterキー押下時の列移動を抑止する
            if (cell != null && GetIsSuspendTabMoveOnEnterKeyOnPopup(cell.Field))
            {
                FrameworkElement focusedElement2 = e.OriginalSource as FrameworkElement;
                // With the suspend property set, the key is ignored, not moved and not handled,
                // unless its original source is the grid itself or IsVisualChildOf reports it
                // under the grid.
                if (focusedElement2 == null) return;

                if (focusedElement2 != sender && !Obtato.Kaikei.Shotoku.Library.ToolKit.VisualUtility.IsVisualChildOf(focusedElement2, sender as DependencyObject)) return;
            }

            // 現在のカーソルにより、フィールド内フォーカス移動を試みるかを指定する場合。
            if (cell != null && GetIsTryToMoveFocusInCell(cell.Field))
            {
                // 現在フォーカスを持っているものを取得する。
                FrameworkElement focusedElement = Keyboard.FocusedElement as FrameworkElement;
                if (focusedElement != null)
                {
                    // Shift キーの状態に応じて順方向 or 逆方向のフォーカス移動を行う。
                    FocusNavigationDirection direction = isShiftKeyDown ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    // First tries moving focus to the next or previous control inside the cell, in
                    // the direction Shift selects.
                    focusedElement.MoveFocus(new TraversalRequest(direction));

                    // フォーカスを持つ要素をテキストボックス系のモノに限定し、Enterキー押下を無効にする。
                    FrameworkElement after = Keyboard.FocusedElement as FrameworkElement;
                    // If that move lands on a text-input control, the key is consumed and the cell
                    // is not left. Otherwise the method falls through and also moves to another
                    // cell.
                    if (after is LimitTextBox || after is TextBox || after is NumBox || after is DateBox)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            // The current edit is committed whether or not a callback takes over the move.
            grid.ExecuteCommand(DataPresenterCommands.EndEditModeAndAcceptChanges);
            if (onMoveFocusByTab != null)
            {
                // The callback performs the move itself; it receives the old cell (possibly null)
                // and true for forward, false when Shift is held.
                onMoveFocusByTab(cell, !isShiftKeyDown);
            }
            else
            {
                RoutedCommand command = isShiftKeyDown
                    ? DataPresenterCommands.CellPreviousByTab
                    : DataPresenterCommands.CellNextByTab;
                grid.ExecuteCommand(command);
            }

            var newCell = grid.ActiveCell;

            // The same active cell after the move, for example Tab on the final cell, a callback
            // that did not move, or no active cell both before and after, sends focus out of the
            // grid in the same direction.
            if (cell == newCell)
            {
                // フィールドの移動が行われなかったとき、フィールド外への移動処理を行う

                FocusNavigationDirection direction = isShiftKeyDown
                    ? FocusNavigationDirection.Previous
                    : FocusNavigationDirection.Next;
                grid.MoveFocus(new TraversalRequest(direction));
            }

            // The key is always consumed once this point is reached, so the editor never processes
            // it as well.
            e.Handled = true;
        }

        /// <summary>
        /// XamDataGridのEsc制御を実行
        /// </summary>
        /// <param name="grid">XamDataGrid</param>
        /// <param name="onEscapeKeyDown">Escキーイベント時に行う処理</param>
        /// <history>
        /// 2010/01/15 新規追加 
        /// </history>
        public void ApplyEscapeKey(XamDataGrid grid, Action onEscapeKeyDown)
        {
            if (grid == null)
            {
                return;
            }

            grid.PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Escape)
                {
                    // Pending edits are discarded before the callback runs, so the callback sees
                    // the cell's original value.
                    grid.ExecuteCommand(DataPresenterCommands.EndEditModeAndDiscardChanges);
                    e.Handled = true;
                    if (onEscapeKeyDown != null)
                    {
                        onEscapeKeyDown();
                    }
                }
            };
        }

        /// <summary>
        /// XamDataGridのEnter・Esc制御を実行
        /// </summary>
        /// <param name="target">ターゲットオブジェクト</param>
        /// <param name="enterAction">Enterキーイベント時に行う処理</param>
        /// <param name="escapeAction">Escキーイベント時に行う処理</param>
        /// <history>
        /// 2010/01/06 新規追加 
        /// </history>
        [Obsolete("申告12のStoryboardでは使用しません。")]
        public void Apply(UIElement target, Action enterAction, Action escapeAction)
        {
            if (target == null) return;
            // KeyUp bubbles to the target after release. Nothing runs while the active cell of the
            // enclosing grid is in edit mode.
            target.KeyUp += (s, e) =>
            {
                if (!CheckXamDataGridState(e.OriginalSource as FrameworkElement)) return;
                if (e.Key == Key.Escape)
                {
                    if (escapeAction != null) escapeAction();
                }
                else if (e.Key == Key.Return)
                {
                    if (enterAction != null) enterAction();
                }
            };
        }

        /// <summary>
        /// XamDataGridの現在のステートをチェックする
        /// </summary>
        /// <history>
        /// 2010/01/06 新規追加 
        /// </history>
        private bool CheckXamDataGridState(FrameworkElement source)
        {
            // Allows the action when the source is not inside a grid or no cell is active; it
            // blocks only while the active cell is editing.
            var grid = FindParentByType<XamDataGrid>(source);
            if (grid == null) return true;
            var current = grid.ActiveCell;
            if (current == null) return true;
            if (current.IsInEditMode)
                return false;
            return true;
        }

        /// <summary>
        /// 親のUIを再帰的に検索して、指定された型を返却する
        /// </summary>
        /// <typeparam name="TSearchType">返却したい型</typeparam>
        /// <param name="search">自UI</param>
        /// <returns>
        /// 指定した型。ヒットなしのときはnull。
        /// </returns>
        /// <history>
        /// 2010/01/12 新規追加 
        /// </history>
        private static TSearchType FindParentByType<TSearchType>(FrameworkElement search)
            where TSearchType : class
        {
            // Same upward visual-tree walk as in XamDataGridFocusHelper, returning null at the
            // root or at a non-FrameworkElement parent.
            while (search != null)
            {
                if (search is TSearchType)
                {
                    return search as TSearchType;
                }
                search = VisualTreeHelper.GetParent(search) as FrameworkElement;
            }
            return default(TSearchType);
        }

        /// <summary>
        /// Tabキーによるフォーカス移動を制御する
        /// </summary>
        /// <param name="grid">XamDataGrid</param>
        /// <param name="onMoveFocusByTab">Tab を押してフォーカスを移動したときのイベント</param>
        /// <history>
        /// 2013/11/07 新規追加 
        /// </history>
        public void ApplyTabKey(XamDataGrid grid, Action<object, bool> onMoveFocusByTab)
        {
            if (grid == null)
            {
                return;
            }

            // Tab takes the same path as Enter, including both attached properties. Modifiers
            // other than Shift are not checked here, so Ctrl+Tab also moves.
            grid.PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Tab)
                {
                    OnMoveField(s, e, grid, onMoveFocusByTab);
                }
            };
        }
    }
}
