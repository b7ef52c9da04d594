using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows;
using ComDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// ドラッグ＆ドロップのデータ(OLEのデータオブジェクト)
    /// 仮想ファイル(FileDescriptor)は「FileGroupDescriptorW」「FileContents」形式で渡し、
    /// 中身はドロップ先(エクスプローラーなど)が求めた時に StreamContents で作る。その前後に開始・終了の処理を呼ぶ。
    /// アプリ内のデータは、登録したクリップボード形式にシリアライズして渡す。
    /// </summary>
    public class VirtualDataObject : ComDataObject
    {
        /// <summary>
        /// 仮想ファイル
        /// </summary>
        public class FileDescriptor
        {
            /// <summary>ファイル名</summary>
            public string Name { get; set; }

            /// <summary>内容をストリームに書き込む処理(書き込めたらtrue)</summary>
            public Func<Stream, bool> StreamContents { get; set; }
        }

        private const int S_OK = 0;
        private const int DV_E_FORMATETC = unchecked((int)0x80040064);
        private const int DATA_S_SAMEFORMATETC = 0x00040130;
        private const int OLE_E_ADVISENOTSUPPORTED = unchecked((int)0x80040003);
        private const int FD_PROGRESSUI = 0x4000;
        private const int MAX_PATH = 260;

        /// <summary>
        /// 渡せる形式と、その中身を作る処理
        /// </summary>
        private class DataItem
        {
            public FORMATETC Format;
            public Func<STGMEDIUM> Render;
        }

        private readonly List<DataItem> _items = new List<DataItem>();

        private readonly Action<VirtualDataObject> _startAction;

        private readonly Action<VirtualDataObject> _endAction;

        private Exception _renderError;

        public VirtualDataObject(Action<VirtualDataObject> startAction, Action<VirtualDataObject> endAction)
        {
            _startAction = startAction;
            _endAction = endAction;
        }

        /// <summary>
        /// 仮想ファイルを設定する
        /// </summary>
        public void SetData(IEnumerable<FileDescriptor> files)
        {
            var list = files.ToList();

            // FILEGROUPDESCRIPTORW: 件数 + FILEDESCRIPTORW(592バイト)の並び。名前以外は0
            var group = new MemoryStream();
            using (var writer = new BinaryWriter(group, Encoding.Unicode, true))
            {
                writer.Write(list.Count);
                foreach (var file in list)
                {
                    writer.Write(FD_PROGRESSUI);
                    writer.Write(new byte[16 + 8 + 8 + 4 + 8 + 8 + 8 + 4 + 4]);
                    var name = (file.Name ?? string.Empty).PadRight(MAX_PATH, '\0').Substring(0, MAX_PATH - 1) + '\0';
                    writer.Write(Encoding.Unicode.GetBytes(name));
                }
            }
            var groupBytes = group.ToArray();
            AddItem(DataFormats.GetDataFormat("FileGroupDescriptorW").Id, -1, TYMED.TYMED_HGLOBAL, () => ToHGlobal(groupBytes));

            var contentsId = DataFormats.GetDataFormat("FileContents").Id;
            for (int i = 0; i < list.Count; i++)
            {
                var file = list[i];
                AddItem(contentsId, i, TYMED.TYMED_ISTREAM, () => RenderContents(file));
            }
        }

        /// <summary>
        /// 登録番号のクリップボード形式で、データをシリアライズして設定する
        /// </summary>
        public void SetData(short formatId, object data)
        {
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, data);
            var bytes = stream.ToArray();
            AddItem(formatId, -1, TYMED.TYMED_HGLOBAL, () => ToHGlobal(bytes));
        }

        /// <summary>
        /// ドラッグ＆ドロップを行う。仮想ファイルの作成に失敗していたら、その例外を投げる。
        /// </summary>
        public static DragDropEffects DoDragDrop(DependencyObject dragSource, VirtualDataObject dataObject, DragDropEffects allowedEffects)
        {
            var result = DragDrop.DoDragDrop(dragSource, dataObject, allowedEffects);
            if (dataObject._renderError != null)
            {
                throw dataObject._renderError;
            }
            return result;
        }

        private void AddItem(int formatId, int index, TYMED tymed, Func<STGMEDIUM> render)
        {
            _items.Add(new DataItem
            {
                Format = new FORMATETC
                {
                    cfFormat = (short)formatId,
                    ptd = IntPtr.Zero,
                    dwAspect = DVASPECT.DVASPECT_CONTENT,
                    lindex = index,
                    tymed = tymed,
                },
                Render = render,
            });
        }

        private STGMEDIUM RenderContents(FileDescriptor file)
        {
            var contents = new MemoryStream();
            _startAction?.Invoke(this);
            try
            {
                file.StreamContents?.Invoke(contents);
            }
            catch (Exception ex)
            {
                _renderError = ex;
                throw;
            }
            finally
            {
                _endAction?.Invoke(this);
            }

            IStream stream;
            Marshal.ThrowExceptionForHR(CreateStreamOnHGlobal(IntPtr.Zero, true, out stream));
            var bytes = contents.ToArray();
            stream.Write(bytes, bytes.Length, IntPtr.Zero);
            stream.Seek(0, 0, IntPtr.Zero);
            return new STGMEDIUM
            {
                tymed = TYMED.TYMED_ISTREAM,
                unionmember = Marshal.GetComInterfaceForObject(stream, typeof(IStream)),
            };
        }

        private static STGMEDIUM ToHGlobal(byte[] bytes)
        {
            var handle = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, handle, bytes.Length);
            return new STGMEDIUM { tymed = TYMED.TYMED_HGLOBAL, unionmember = handle };
        }

        private DataItem Find(FORMATETC format)
        {
            return _items.FirstOrDefault(n => n.Format.cfFormat == format.cfFormat
                && (n.Format.tymed & format.tymed) != 0
                && (n.Format.lindex == format.lindex || n.Format.lindex == -1));
        }

        public void GetData(ref FORMATETC format, out STGMEDIUM medium)
        {
            var item = Find(format);
            if (item == null)
            {
                Marshal.ThrowExceptionForHR(DV_E_FORMATETC);
            }
            medium = item.Render();
        }

        public void GetDataHere(ref FORMATETC format, ref STGMEDIUM medium)
        {
            throw new NotImplementedException();
        }

        public int QueryGetData(ref FORMATETC format)
        {
            return Find(format) != null ? S_OK : DV_E_FORMATETC;
        }

        public int GetCanonicalFormatEtc(ref FORMATETC formatIn, out FORMATETC formatOut)
        {
            formatOut = formatIn;
            return DATA_S_SAMEFORMATETC;
        }

        public void SetData(ref FORMATETC formatIn, ref STGMEDIUM medium, bool release)
        {
            throw new NotImplementedException();
        }

        public IEnumFORMATETC EnumFormatEtc(DATADIR direction)
        {
            if (direction != DATADIR.DATADIR_GET)
            {
                throw new NotImplementedException();
            }

            // 同じ形式(FileContents)は一つにまとめて列挙する
            var formats = _items.GroupBy(n => n.Format.cfFormat).Select(g => g.First().Format).ToArray();
            IEnumFORMATETC result;
            Marshal.ThrowExceptionForHR(SHCreateStdEnumFmtEtc((uint)formats.Length, formats, out result));
            return result;
        }

        public int DAdvise(ref FORMATETC format, ADVF advf, IAdviseSink adviseSink, out int connection)
        {
            connection = 0;
            return OLE_E_ADVISENOTSUPPORTED;
        }

        public void DUnadvise(int connection)
        {
            throw new NotImplementedException();
        }

        public int EnumDAdvise(out IEnumSTATDATA enumAdvise)
        {
            enumAdvise = null;
            return OLE_E_ADVISENOTSUPPORTED;
        }

        [DllImport("ole32.dll")]
        private static extern int CreateStreamOnHGlobal(IntPtr hGlobal, bool fDeleteOnRelease, out IStream ppstm);

        [DllImport("shell32.dll")]
        private static extern int SHCreateStdEnumFmtEtc(uint cfmt, FORMATETC[] afmt, out IEnumFORMATETC ppenumFormatEtc);
    }
}
