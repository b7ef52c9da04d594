using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ファイル(拡張子ごと)とフォルダのアイコンを、シェルから取得して保持する。
    /// 取得できない時はnull(アイコンなしで表示)。
    /// </summary>
    public class IconHolder
    {
        /// <summary>唯一のインスタンス</summary>
        public static IconHolder Instance { get; } = new IconHolder();

        /// <summary>キー(拡張子かフォルダ)と大きさ → アイコン</summary>
        private readonly ConcurrentDictionary<string, ImageSource> _icons = new ConcurrentDictionary<string, ImageSource>(StringComparer.OrdinalIgnoreCase);

        private IconHolder()
        {
        }

        /// <summary>
        /// モデルのアイコンを同期で取得する
        /// </summary>
        public ImageSource GetSync(FileInfoBaseModel model, bool isSmall, bool isNeedFind)
        {
            return GetSync(model.FileName, model.FileAttribute, isSmall, isNeedFind);
        }

        /// <summary>
        /// 名前と属性からアイコンを同期で取得する(isNeedFindがfalseなら保持しているものだけ)
        /// </summary>
        public ImageSource GetSync(string fileName, FileAttributeType fileAttribute, bool isSmall, bool isNeedFind)
        {
            bool isFile = fileAttribute == FileAttributeType.File || fileAttribute == FileAttributeType.History;
            string key = (isFile ? Path.GetExtension(fileName ?? string.Empty) : "<folder>") + (isSmall ? "|S" : "|L");
            ImageSource icon;
            if (_icons.TryGetValue(key, out icon) || !isNeedFind)
            {
                return icon;
            }
            icon = LoadShellIcon(isFile ? (fileName ?? string.Empty) : "folder", isFile, isSmall);
            return _icons.GetOrAdd(key, icon);
        }

        /// <summary>
        /// モデルのアイコンを非同期で取得し、callbackに渡す
        /// </summary>
        public void GetAsync(FileInfoBaseModel model, Action<ImageSource> callback, bool isSmall, bool isNeedFind = true)
        {
            GetAsync(model.FileName, model.FileAttribute, callback, isSmall, isNeedFind);
        }

        /// <summary>
        /// 名前と属性からアイコンを非同期で取得し、callbackに渡す
        /// </summary>
        public void GetAsync(string fileName, FileAttributeType fileAttribute, Action<ImageSource> callback, bool isSmall, bool isNeedFind = true)
        {
            if (callback == null) return;
            Task.Run(() => callback(GetSync(fileName, fileAttribute, isSmall, isNeedFind)));
        }

        private static ImageSource LoadShellIcon(string name, bool isFile, bool isSmall)
        {
            try
            {
                var info = new SHFILEINFO();
                uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (isSmall ? SHGFI_SMALLICON : SHGFI_LARGEICON);
                uint attributes = isFile ? FILE_ATTRIBUTE_NORMAL : FILE_ATTRIBUTE_DIRECTORY;
                if (SHGetFileInfo(name, attributes, ref info, (uint)Marshal.SizeOf(info), flags) == IntPtr.Zero || info.hIcon == IntPtr.Zero)
                {
                    return null;
                }
                try
                {
                    var source = Imaging.CreateBitmapSourceFromHIcon(info.hIcon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    source.Freeze();
                    return source;
                }
                finally
                {
                    DestroyIcon(info.hIcon);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_LARGEICON = 0x0;
        private const uint SHGFI_SMALLICON = 0x1;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x10;
        private const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
    }
}
