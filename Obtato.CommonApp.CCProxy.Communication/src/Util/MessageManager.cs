using System;
using System.Windows.Forms;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// 指定ウィンドウを親にメッセージボックスを表示します。
    /// </summary>
    public interface IMessageManager
    {
        /// <summary>
        /// メッセージを表示し、OK/はいが押されたときtrueを返します。
        /// </summary>
        bool Show(IntPtr parent, MessageType type, string message);
    }

    public class MessageManager : IMessageManager
    {
        public bool Show(IntPtr parent, MessageType type, string message)
        {
            MessageBoxButtons buttons;
            MessageBoxIcon icon;
            switch (type)
            {
                case MessageType.ErrorOK:
                    buttons = MessageBoxButtons.OK; icon = MessageBoxIcon.Error; break;
                case MessageType.ErrorOKCancel:
                    buttons = MessageBoxButtons.OKCancel; icon = MessageBoxIcon.Error; break;
                case MessageType.WarnOK:
                    buttons = MessageBoxButtons.OK; icon = MessageBoxIcon.Warning; break;
                case MessageType.WarnYesNo:
                    buttons = MessageBoxButtons.YesNo; icon = MessageBoxIcon.Warning; break;
                default:
                    buttons = MessageBoxButtons.YesNo; icon = MessageBoxIcon.Information; break;
            }
            var result = parent == IntPtr.Zero
                ? MessageBox.Show(message, MessageCaption.Singleton.Caption, buttons, icon)
                : MessageBox.Show(new OwnerWindow(parent), message, MessageCaption.Singleton.Caption, buttons, icon);
            return result == DialogResult.OK || result == DialogResult.Yes;
        }

        private class OwnerWindow : IWin32Window
        {
            public OwnerWindow(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
