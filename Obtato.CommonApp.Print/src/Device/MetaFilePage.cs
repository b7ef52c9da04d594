/*
 * Holds one page of metafile output: the metafile handle, page number, margins, display mode and
 * scale. It owns the handle, and Dispose deletes it. The parameterless constructor leaves every
 * field at its default, while the two-argument one also calls initialize.
 */
using System;
using Obtato.CommonApp.Print.Win32Wrapper;

namespace Obtato.CommonApp.Print.Device
{
    /// <summary>
    /// MetaFileDeviceが持つページごとのデータを保管するデータ構造
    /// </summary>
    public class MetaFilePage : IDisposable
    {
        public IntPtr hmf; // メタファイル・ハンドル
        public int page;  // ページ番号
        public int marginWidth;  // 余白の幅
        public int marginHeight; // 余白の高さ
        public bool ghostmode;  // 下請けモードExec
        public bool hatching;   // ハッチングを行うかどうか
        public int viewScale;  // 表示倍率（分子）
        public int viewScaleDenomi;  // 表示倍率（分母）
        public int lastpage; // このページが属する帳票の最後のページ

        public void initialize()
        {
            this.marginHeight = 0;
            this.marginWidth = 0;
            this.ghostmode = false;
            // Hatching defaults to on, and 100/100 gives a 1:1 view scale.
            this.hatching = true;
            this.viewScale = 100;    // 表示倍率（分子）
            this.viewScaleDenomi = 100;  // 表示倍率（分母）
            this.lastpage = 0;
        }

        public MetaFilePage()
        {
        }
        /// <summary>
        /// メタファイルページ構造初期化
        /// </summary>
        /// <param name="h">メタファイルのハンドル</param>
        /// <param name="p">メタファイルのページ番号</param>
        public MetaFilePage(IntPtr h, int p)
        {
            hmf = h;
            page = p;
            initialize();
        }

        public void Dispose()
        {
            // The handle is zeroed after DeleteMetaFile, so repeated Dispose calls delete it only
            // once.
            if (hmf != IntPtr.Zero)
            {
                Obtato.CommonApp.Print.Win32Wrapper.HDC.DeleteMetaFile(hmf);
                hmf = IntPtr.Zero;
            }
        }
    }
}
