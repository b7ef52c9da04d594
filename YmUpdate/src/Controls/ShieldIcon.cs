using System;
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Obtato.YmUpdate.Controls
{
    /// <summary>
    /// 管理者権限が必要な操作のボタンに付ける盾のアイコンです。
    /// </summary>
    public class ShieldIcon : IDisposable
    {
        private Icon icon = (Icon)SystemIcons.Shield.Clone();

        /// <summary>アイコンを WPF の画像にします。</summary>
        public BitmapSource ToBitmapSource()
        {
            return Imaging.CreateBitmapSourceFromHIcon(this.icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        public void Dispose()
        {
            this.icon.Dispose();
        }
    }
}
