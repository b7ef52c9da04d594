/*
 * Loads and saves return-form data and its print options through a ShinkokushoBProxy created per
 * instance, and closes that proxy on disposal. Loading first empties two detail lists. It then
 * copies the fetched form, display settings and deduction settings into the caller's object part
 * by part, and trims land-and-building rows to the allowed count. The print-option methods keep
 * two copies of the OCR options in step: loading copies the older option fields into the V2 option
 * objects, and saving copies them back before handing the form to the proxy. Every public instance
 * method except Dispose throws ObjectDisposedException once the model is disposed.
 */
using Obtato.Kaikei.Shotoku.Data;
using log4net;
using System;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Library.DataCopy;
using Obtato.Kaikei.Logger;
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書_B データベース モデルクラス
    /// </summary>
    public class 申告書Bデータベース_Model : IDisposable, I申告書Bデータベース_Model
    {
        /// <summary>
        /// Shared by all instances; used here only for debug traces of the gender field before,
        /// during and after a load.
        /// </summary>
        private readonly static ILog _log = Logger.Logger.GetLogger();
        private IShinkokushoBProxy proxy;

        /// <summary>
        /// プライベート変数
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 申告書Bデータベース_Model()
        {
            // Each instance owns its proxy and closes it in Dispose.
            proxy = new ShinkokushoBProxy();
        }

        /// <summary>
        /// 申告書Bデータの保存
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <returns>Boolean：処理結果</returns>
        public bool 申告書Bデータの保存(申告書B data)
        {
            ThrowIfDisposed();
            return proxy.SaveShinkokuBData(data);
        }

        /// <summary>
        /// 申告書Bデータの読込
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <returns>Boolean：処理結果</returns>
        public bool 申告書Bデータの読み込み(ref 所得税申告書 data)
        {
            ThrowIfDisposed();

            _log.DebugFormat("データ取得前性別:{0}", data.申告書B.Page1.性別);
            bool isExecute;
            // isExecute reports whether the load ran; when it is false, the caller's data is left
            // untouched and false is returned.
            所得税申告書 readData = proxy.LoadShinkokuBData(data, out isExecute);
            if (!isExecute)
            {
                return isExecute;
            }

            _log.DebugFormat("サービスから取得した性別:{0}", readData.申告書B.Page1.性別);
            // データ取得前に明細をクリアする
            申告書B_V2_0 申告書BV20 = data.申告書B.AsV20();
            // AsV20 can yield null, in which case nothing is cleared; otherwise the
            // medical-expense and income detail lists are emptied before the loaded data is copied
            // in.
            if (申告書BV20 != null)
            {
                申告書BV20.Iryouhi.明細.Clear();
                申告書BV20.Shotoku.明細.Clear();
            }

            // Copy's result is assigned back for each of the three parts; other parts of data keep
            // their current values.
            data.申告書B = DataCopyUtility.Copy(data.申告書B, readData.申告書B);
            data.表示設定 = DataCopyUtility.Copy(data.表示設定, readData.表示設定);
            data.控除額設定 = DataCopyUtility.Copy(data.控除額設定, readData.控除額設定);

            _log.DebugFormat("データ取得後性別:{0}", data.申告書B.Page1.性別);

            // 土地建物等の譲渡をしたときの所得金額上限超過行を外す
            for (int i = data.申告書B.AsV20().TochiTate.Count - 1; i >= 申告所BTochiTate.MaxNumSet; i--)
            {
                // Runs from the last row down to index MaxNumSet, so removals do not shift rows
                // still to be visited: with 7 rows and a limit of 5, rows 6 and 5 are removed and
                // 5 remain.
                data.申告書B.AsV20().TochiTate.RemoveAt(i);
            }

            return true;
        }


        /// <summary>
        /// 申告書B印刷オプションの読込
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        public void 申告書B印刷オプションの読み込み(ref 所得税申告書 data)
        {
            ThrowIfDisposed();

            // The proxy returns print options for the given form, and they are copied into the
            // caller's form before the V2 objects are filled.
            申告書B shinkokushob = proxy.LoadPrintOption(data.申告書B);

            data.申告書B = DataCopyUtility.Copy(data.申告書B, shinkokushob);

            // The V2 option objects are cast to the concrete page types, and a different stored
            // type makes the cast throw InvalidCastException. The ten Page1 fields and six
            // Page2Main fields copied here must match those copied back in 申告書B印刷オプションの保存.
            申告書BPage1OCR印刷オプション page1Option = (申告書BPage1OCR印刷オプション)data.申告書B.Page1.AsV60().OCR印刷オプション_V2;
            page1Option.年度確定区分 = data.申告書B.Page1.OCR印刷オプション.年度確定区分;
            page1Option.住所 = data.申告書B.Page1.OCR印刷オプション.住所;
            page1Option.氏名 = data.申告書B.Page1.OCR印刷オプション.氏名;
            page1Option.屋号 = data.申告書B.Page1.OCR印刷オプション.屋号;
            page1Option.電話番号 = data.申告書B.Page1.OCR印刷オプション.電話番号;
            page1Option.番号 = data.申告書B.Page1.OCR印刷オプション.番号;
            page1Option.基礎控除額 = data.申告書B.Page1.OCR印刷オプション.基礎控除額;
            page1Option.予定納税額 = data.申告書B.Page1.OCR印刷オプション.予定納税額;
            page1Option.種類 = data.申告書B.Page1.OCR印刷オプション.種類;
            page1Option.税理士名 = data.申告書B.Page1.OCR印刷オプション.税理士名;

            申告書BPage2OCR印刷オプション page2Option = (申告書BPage2OCR印刷オプション)data.申告書B.Page2Main.AsV60().OCR印刷オプション_V2;
            page2Option.年度 = data.申告書B.Page2Main.OCR印刷オプション.年度;
            page2Option.番号 = data.申告書B.Page2Main.OCR印刷オプション.番号;
            page2Option.住所 = data.申告書B.Page2Main.OCR印刷オプション.住所;
            page2Option.屋号 = data.申告書B.Page2Main.OCR印刷オプション.屋号;
            page2Option.氏名 = data.申告書B.Page2Main.OCR印刷オプション.氏名;
            page2Option.扶養控除の内訳 = data.申告書B.Page2Main.OCR印刷オプション.扶養控除の内訳;
        }


        /// <summary>
        /// 申告書B印刷オプションの保存
        /// </summary>
        /// <param name="data">申告書B</param>
        public bool 申告書B印刷オプションの保存(申告書B data, MinusSignType minusType)
        {
            ThrowIfDisposed();

            // The reverse of the loading copy: the V2 values overwrite the older option fields, so
            // the proxy receives those fields in their current state.
            申告書BPage1OCR印刷オプション page1Option = (申告書BPage1OCR印刷オプション)data.Page1.AsV60().OCR印刷オプション_V2;
            data.Page1.OCR印刷オプション.年度確定区分 = page1Option.年度確定区分;
            data.Page1.OCR印刷オプション.住所 = page1Option.住所;
            data.Page1.OCR印刷オプション.氏名 = page1Option.氏名;
            data.Page1.OCR印刷オプション.屋号 = page1Option.屋号;
            data.Page1.OCR印刷オプション.電話番号 = page1Option.電話番号;
            data.Page1.OCR印刷オプション.番号 = page1Option.番号;
            data.Page1.OCR印刷オプション.基礎控除額 = page1Option.基礎控除額;
            data.Page1.OCR印刷オプション.予定納税額 = page1Option.予定納税額;
            data.Page1.OCR印刷オプション.種類 = page1Option.種類;
            data.Page1.OCR印刷オプション.税理士名 = page1Option.税理士名;

            申告書BPage2OCR印刷オプション page2Option = (申告書BPage2OCR印刷オプション)data.Page2Main.AsV60().OCR印刷オプション_V2;
            data.Page2Main.OCR印刷オプション.年度 = page2Option.年度;
            data.Page2Main.OCR印刷オプション.番号 = page2Option.番号;
            data.Page2Main.OCR印刷オプション.住所 = page2Option.住所;
            data.Page2Main.OCR印刷オプション.屋号 = page2Option.屋号;
            data.Page2Main.OCR印刷オプション.氏名 = page2Option.氏名;
            data.Page2Main.OCR印刷オプション.扶養控除の内訳 = page2Option.扶養控除の内訳;

            // The minus-sign type is handed to the proxy together with the form.
            return proxy.SavePrintOption(data, minusType);
        }

        public static 申告書B Clone保存データ(申告書B srcData)
        {
            // Static and independent of the proxy, so it works without an instance and after
            // disposal; it returns a deep copy made by DataContractUtil.
            return DataContractUtil.DeepCopy<申告書B>(srcData);
        }

        /// <summary>
        /// Disposableインターフェースの実装
        /// </summary>
        public void Dispose()
        {
            // Closes and releases the proxy only on the first call; later calls do nothing beyond
            // suppressing finalization.
            if (_disposed == false)
            {
                if (proxy != null)
                {
                    proxy.Close();
                    proxy = null;
                }
                _disposed = true;
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// ユーザーが破棄されたインスタンスにアクセスしようとした場合に例外を通知
        /// </summary>
        private void ThrowIfDisposed()
        {
            // Called at the start of each public instance method except Dispose.
            if (_disposed == true)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }
    }
}
