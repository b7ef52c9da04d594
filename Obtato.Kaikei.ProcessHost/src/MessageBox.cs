/*
 * Shows a message box by OR-ing the chosen buttons, icon and default button into one integer style
 * and passing it, with text and caption and no owner window, to NativeMethods.MessageBox.
 */
using System;

namespace Obtato.Kaikei.Shotoku {
    public enum MessageBoxButtons {
        OK = 0x00000000,
        OKCancel = 0x00000001,
        AbortRetryIgnore = 0x00000002,
        YesNoCancel = 0x00000003,
        YesNo = 0x00000004,
        RetryCancel = 0x00000005,
    }

    public enum MessageBoxDefaultButton {
        Button1 = 0x00000000,
        Button2 = 0x00000100,
        Button3 = 0x00000200,
    }

    public class MessageBox {
        public static void Show(string text, string caption) {
            // Uses a lone OK button, no icon and the first button as default.
            ShowCore(text, caption, Obtato.Kaikei.Shotoku.MessageBoxButtons.OK, MessageBoxIcon.None, Obtato.Kaikei.Shotoku.MessageBoxDefaultButton.Button1);
        }

        public static void Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            ShowCore(text, caption, buttons, icon, Obtato.Kaikei.Shotoku.MessageBoxDefaultButton.Button1);
        }

        private static void ShowCore(string text, string caption, Obtato.Kaikei.Shotoku.MessageBoxButtons buttons, MessageBoxIcon icon, Obtato.Kaikei.Shotoku.MessageBoxDefaultButton defaultButton) {
            // Buttons sit in the low digit and default buttons in 0x100 steps, so OR keeps both;
            // OKCancel with Button2 gives 0x101.
            int style = (int)buttons | (int)icon | (int)defaultButton;
            NativeMethods.MessageBox(IntPtr.Zero, text, caption, style);
        }
    }
}
