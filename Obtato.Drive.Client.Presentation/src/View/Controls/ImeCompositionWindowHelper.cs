/*
 * Positions the Win32 IME composition and candidate windows for a WPF TextBox at its caret, in
 * screen coordinates. Attach creates an ImeHookState for the TextBox and records it in a weak
 * table keyed by that TextBox. It then adds a message hook to the TextBox's HwndSource, either at
 * once or when Loaded fires; Unloaded removes the hook, and Detach undoes all of this. The hook
 * answers the IME start-composition, composition and set-context messages by calling
 * SetCompositionWindowToCaret. That method acquires the input context, passes the caret point and
 * TextBox bounds through four IMM calls, and releases the context. EnablePopupWindowActivation is
 * a separate entry point that clears the no-activate extended style from the window hosting a
 * visual.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// Keeps the IME composition window (candidate list) anchored to the caret instead of an external popup window.
    /// </summary>
    internal static class ImeCompositionWindowHelper
    {
        /// <summary>
        /// Managed declarations of the user32 and imm32 entry points and structures used below; the
        /// structs are sequential so their field order matches the native layouts passed by ref.
        /// </summary>
        private static class NativeMethods
        {
            public const int WmImeStartComposition = 0x010D;
            public const int WmImeComposition = 0x010F;
            public const int WmImeSetContext = 0x0281;

            /// <summary>
            /// Index given to the window-long functions to read or write the extended window style.
            /// </summary>
            public const int GwlExstyle = -20;
            public const int WsExNoActivate = 0x08000000;

            /// <summary>
            /// Mask tested against the lParam of WM_IME_SETCONTEXT; any of these bits set means the
            /// IME is being told to show some of its UI.
            /// </summary>
            public const int IscShowUiAll = 0x0000000F;

            /// <summary>
            /// Style flags for the composition and candidate structures; each IMM call below sets
            /// exactly one of them.
            /// </summary>
            public const int CfsPoint = 0x0002;
            public const int CfsRect = 0x0001;
            public const int CfsCandidatePos = 0x0040;
            public const int CfsExclude = 0x0080;

            [StructLayout(LayoutKind.Sequential)]
            public struct NativePoint
            {
                public int X;
                public int Y;
            }

            [StructLayout(LayoutKind.Sequential)]
            public struct NativeRect
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }

            /// <summary>
            /// Passed by ref to ImmSetCompositionWindow; DwStyle selects whether the point or the
            /// rectangle is used.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct CompositionForm
            {
                public int DwStyle;
                public NativePoint PtCurrentPos;
                public NativeRect RcArea;
            }

            /// <summary>
            /// DwIndex selects which candidate list the settings apply to; this class always passes
            /// 0.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct CandidateForm
            {
                public int DwIndex;
                public int DwStyle;
                public NativePoint PtCurrentPos;
                public NativeRect RcArea;
            }

            /// <summary>
            /// Both the 32-bit and pointer-sized variants are declared because the wrappers at the
            /// end of the class choose between them at run time by process bitness.
            /// </summary>
            [DllImport("user32.dll", SetLastError = true, EntryPoint = "GetWindowLong")]
            public static extern int GetWindowLong32(IntPtr hWnd, int nIndex);

            [DllImport("user32.dll", SetLastError = true, EntryPoint = "GetWindowLongPtr")]
            public static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);

            [DllImport("user32.dll", SetLastError = true, EntryPoint = "SetWindowLong")]
            public static extern int SetWindowLong32(IntPtr hWnd, int nIndex, int dwNewLong);

            [DllImport("user32.dll", SetLastError = true, EntryPoint = "SetWindowLongPtr")]
            public static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

            [DllImport("user32.dll", EntryPoint = "GetFocus")]
            public static extern IntPtr GetFocus();

            [DllImport("imm32.dll", EntryPoint = "ImmGetContext")]
            public static extern IntPtr ImmGetContext(IntPtr hWnd);

            [DllImport("imm32.dll", EntryPoint = "ImmReleaseContext")]
            public static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

            [DllImport("imm32.dll", EntryPoint = "ImmSetCompositionWindow")]
            public static extern bool ImmSetCompositionWindow(IntPtr hIMC, ref CompositionForm lpCompForm);

            [DllImport("imm32.dll", EntryPoint = "ImmSetCandidateWindow")]
            public static extern bool ImmSetCandidateWindow(IntPtr hIMC, ref CandidateForm lpCandidateForm);
        }

        /// <summary>
        /// Per-TextBox hook state holding the TextBox, the HwndSource it is currently hooked into,
        /// and one hook delegate.
        /// </summary>
        private sealed class ImeHookState
        {
            /// <summary>
            /// Weak keys let a TextBox be collected even if Detach is never called, and its state
            /// goes with it.
            /// </summary>
            private static readonly ConditionalWeakTable<TextBox, ImeHookState> Table = new ConditionalWeakTable<TextBox, ImeHookState>();

            private readonly TextBox _textBox;
            private HwndSource _source;
            /// <summary>
            /// Created once in the constructor so AddHook and RemoveHook always receive the same
            /// delegate instance.
            /// </summary>
            private readonly HwndSourceHook _hook;

            public ImeHookState(TextBox textBox)
            {
                _textBox = textBox;
                _hook = WndProc;
            }

            /// <summary>
            /// Remove comes before Add because ConditionalWeakTable.Add throws when the key already
            /// exists; re-registering therefore replaces the old state.
            /// </summary>
            public static void Register(TextBox textBox, ImeHookState state)
            {
                Table.Remove(textBox);
                Table.Add(textBox, state);
            }

            public static bool TryGet(TextBox textBox, out ImeHookState state)
            {
                return Table.TryGetValue(textBox, out state);
            }

            public static void Unregister(TextBox textBox)
            {
                Table.Remove(textBox);
            }

            public void OnTextBoxLoaded(object sender, RoutedEventArgs e)
            {
                TryHookSource();
            }

            public void OnTextBoxUnloaded(object sender, RoutedEventArgs e)
            {
                UnhookSource();
            }

            /// <summary>
            /// Returns at once if already hooked. Before the TextBox is shown in a window,
            /// FromVisual yields null and nothing happens; the Loaded handler retries later.
            /// </summary>
            public void TryHookSource()
            {
                if (_source != null)
                {
                    return;
                }

                var source = PresentationSource.FromVisual(_textBox) as HwndSource;
                if (source != null)
                {
                    _source = source;
                    _source.AddHook(_hook);
                }
            }

            /// <summary>
            /// Returns at once if not hooked; clearing _source lets a later Loaded hook again,
            /// possibly into a different window.
            /// </summary>
            public void UnhookSource()
            {
                if (_source == null)
                {
                    return;
                }

                _source.RemoveHook(_hook);
                _source = null;
            }

            /// <summary>
            /// Never sets handled and always returns zero, so the IME and the default window
            /// procedure still process every message; repositioning is only a side effect.
            /// </summary>
            private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
            {
                if (_textBox == null)
                {
                    return IntPtr.Zero;
                }

                switch (msg)
                {
                    case NativeMethods.WmImeStartComposition:
                    case NativeMethods.WmImeComposition:
                        SetCompositionWindowToCaret(_textBox);
                        break;

                    case NativeMethods.WmImeSetContext:
                        // The cast to long keeps the bit test working whether lParam is 32 or 64
                        // bits wide.
                        if (((long)lParam & NativeMethods.IscShowUiAll) != 0)
                        {
                            // Queued through the dispatcher at Input priority instead of running
                            // inside this message, so it runs after this message has been
                            // processed.
                            _textBox.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                SetCompositionWindowToCaret(_textBox);
                            }), DispatcherPriority.Input);
                        }
                        break;
                }

                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Clears WS_EX_NOACTIVATE on the window hosting the visual so that window can be
        /// activated, keeping all other style bits. It returns silently if the visual is null, is
        /// not hosted in an HwndSource, or has no handle.
        /// </summary>
        public static void EnablePopupWindowActivation(Visual visual)
        {
            if (visual == null)
            {
                return;
            }

            var source = PresentationSource.FromVisual(visual) as HwndSource;
            if (source == null)
            {
                return;
            }

            var hwnd = source.Handle;
            if (hwnd == IntPtr.Zero)
            {
                return;
            }

            // Widened to long so the mask, which is sign-extended, keeps the upper bits; for
            // example a style of 0x08000008 becomes 0x00000008.
            var exStyle = (long)GetWindowLongPtr(hwnd, NativeMethods.GwlExstyle);
            exStyle &= ~NativeMethods.WsExNoActivate;
            SetWindowLongPtr(hwnd, NativeMethods.GwlExstyle, new IntPtr(exStyle));
        }

        /// <summary>
        /// Attach to a TextBox that shows IME candidates in an external popup to prevent them from overlapping.
        /// </summary>
        public static void Attach(TextBox textBox)
        {
            if (textBox == null)
            {
                return;
            }

            // Detaching first means a second Attach leaves one set of event handlers and one hook,
            // not duplicates.
            Detach(textBox);

            var state = new ImeHookState(textBox);
            textBox.Loaded += state.OnTextBoxLoaded;
            textBox.Unloaded += state.OnTextBoxUnloaded;
            ImeHookState.Register(textBox, state);

            // Hooks immediately when the TextBox is already shown; otherwise the Loaded handler
            // does it.
            state.TryHookSource();
        }

        /// <summary>
        /// Detach IME hook.
        /// </summary>
        public static void Detach(TextBox textBox)
        {
            if (textBox == null)
            {
                return;
            }

            if (!ImeHookState.TryGet(textBox, out var state))
            {
                return;
            }

            // Removing the event handlers as well as the hook stops a later Loaded from adding the
            // hook back.
            textBox.Loaded -= state.OnTextBoxLoaded;
            textBox.Unloaded -= state.OnTextBoxUnloaded;
            state.UnhookSource();
            ImeHookState.Unregister(textBox);
        }

        /// <summary>
        /// Sets the IME composition/candidate window position to the TextBox caret.
        /// </summary>
        public static void SetCompositionWindowToCaret(TextBox textBox)
        {
            if (textBox == null)
            {
                return;
            }

            var hwnd = ResolveImeContextHwnd(textBox);
            if (hwnd == IntPtr.Zero)
            {
                return;
            }

            // A zero context means no IME is associated with the window, and nothing is changed.
            var hIMC = NativeMethods.ImmGetContext(hwnd);
            if (hIMC == IntPtr.Zero)
            {
                return;
            }

            // The finally block releases every context obtained from ImmGetContext, even if
            // PointToScreen throws because the TextBox has lost its presentation source.
            try
            {
                var caretPoint = GetCaretScreenPoint(textBox);
                var textBoxRect = GetTextBoxScreenRect(textBox);

                // The composition window is set twice with the same caret point and TextBox
                // bounds, first in point style and then in rectangle style.
                var compForm = new NativeMethods.CompositionForm
                {
                    DwStyle = NativeMethods.CfsPoint,
                    PtCurrentPos = ToNativePoint(caretPoint),
                    RcArea = textBoxRect
                };
                NativeMethods.ImmSetCompositionWindow(hIMC, ref compForm);

                compForm.DwStyle = NativeMethods.CfsRect;
                compForm.PtCurrentPos = ToNativePoint(caretPoint);
                compForm.RcArea = textBoxRect;
                NativeMethods.ImmSetCompositionWindow(hIMC, ref compForm);

                // Some IMEs implement the candidate window using this API.
                var candForm = new NativeMethods.CandidateForm
                {
                    DwIndex = 0,
                    DwStyle = NativeMethods.CfsCandidatePos,
                    PtCurrentPos = ToNativePoint(caretPoint),
                    RcArea = textBoxRect
                };
                NativeMethods.ImmSetCandidateWindow(hIMC, ref candForm);

                // The second candidate call passes the TextBox rectangle as the exclusion area,
                // with the caret point as the position.
                candForm.DwStyle = NativeMethods.CfsExclude;
                candForm.PtCurrentPos = ToNativePoint(caretPoint);
                candForm.RcArea = textBoxRect;
                NativeMethods.ImmSetCandidateWindow(hIMC, ref candForm);
            }
            finally
            {
                NativeMethods.ImmReleaseContext(hwnd, hIMC);
            }
        }

        /// <summary>
        /// Prefers the calling thread's Win32 focus window and falls back to the TextBox's
        /// HwndSource handle; it returns zero when neither exists, and the caller then does
        /// nothing.
        /// </summary>
        private static IntPtr ResolveImeContextHwnd(TextBox textBox)
        {
            var focus = NativeMethods.GetFocus();
            if (focus != IntPtr.Zero)
            {
                return focus;
            }

            var source = PresentationSource.FromVisual(textBox) as HwndSource;
            return source != null ? source.Handle : IntPtr.Zero;
        }

        /// <summary>
        /// Math.Round defaults to rounding halves to even, so 10.5 becomes 10 and 11.5 becomes 12.
        /// </summary>
        private static NativeMethods.NativePoint ToNativePoint(Point point)
        {
            return new NativeMethods.NativePoint
            {
                X = (int)Math.Round(point.X),
                Y = (int)Math.Round(point.Y)
            };
        }

        /// <summary>
        /// Maps the local corners (0,0) and (ActualWidth, ActualHeight) to screen pixels. For
        /// example, a 200 by 30 box whose origin maps to (100, 50) gives Left 100, Top 50, Right
        /// 300, Bottom 80 at 100% scaling.
        /// </summary>
        private static NativeMethods.NativeRect GetTextBoxScreenRect(TextBox textBox)
        {
            var topLeft = textBox.PointToScreen(new Point(0, 0));
            var bottomRight = textBox.PointToScreen(new Point(textBox.ActualWidth, textBox.ActualHeight));

            return new NativeMethods.NativeRect
            {
                Left = (int)Math.Round(topLeft.X),
                Top = (int)Math.Round(topLeft.Y),
                Right = (int)Math.Round(bottomRight.X),
                Bottom = (int)Math.Round(bottomRight.Y)
            };
        }

        /// <summary>
        /// Returns the screen position of the caret's bottom-left corner, which the callers pass as
        /// the IME window position.
        /// </summary>
        private static Point GetCaretScreenPoint(TextBox textBox)
        {
            var caretIndex = textBox.CaretIndex;
            var caretRect = textBox.GetRectFromCharacterIndex(caretIndex, false);

            // When the caret rect is empty and a previous character exists, the trailing edge of
            // that character is used instead; at index 0 this step is skipped.
            if (caretRect.IsEmpty && caretIndex > 0)
            {
                caretRect = textBox.GetRectFromCharacterIndex(caretIndex - 1, true);
            }

            Point localPoint;
            if (caretRect.IsEmpty)
            {
                // With still no usable rect, the TextBox's own bottom-left corner is used.
                localPoint = new Point(0, textBox.ActualHeight);
            }
            else
            {
                localPoint = new Point(caretRect.Left, caretRect.Bottom);
            }

            return textBox.PointToScreen(localPoint);
        }

        /// <summary>
        /// Uses the pointer-sized entry point when IntPtr.Size is 8 and the 32-bit one otherwise,
        /// since 32-bit user32 does not export GetWindowLongPtr.
        /// </summary>
        private static IntPtr GetWindowLongPtr(IntPtr hWnd, int nIndex)
        {
            if (IntPtr.Size == 8)
            {
                return NativeMethods.GetWindowLongPtr64(hWnd, nIndex);
            }

            return new IntPtr(NativeMethods.GetWindowLong32(hWnd, nIndex));
        }

        private static void SetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr newValue)
        {
            if (IntPtr.Size == 8)
            {
                NativeMethods.SetWindowLongPtr64(hWnd, nIndex, newValue);
            }
            else
            {
                // On a 32-bit process IntPtr is 4 bytes, so ToInt32 keeps the whole value.
                NativeMethods.SetWindowLong32(hWnd, nIndex, newValue.ToInt32());
            }
        }
    }
}
