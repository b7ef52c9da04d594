/*
 * Loads and saves a single text value, the 加入団体名 form field, held in the 申告書B table through a bulk
 * data accessor that is resolved in the constructor and disposed in Dispose. Loading first reads
 * the table. When that read reports failure, it takes a fallback string from the common output
 * manager and writes it back to the table. Saving wraps the caller's string in the serializable
 * 加入団体名 record and writes it over the field's start-to-end ID range, returning whether the write
 * succeeded.
 */
using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;
using System.Text;
using System.Runtime.Serialization;
using Obtato.Kaikei.Logger;
using ShinkokushoBModel = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// 加入団体名出力ビジネスロジック
    /// </summary>
    public class KanyuDantaiNameLogic : DisposableBase, IKanyuDantaiNameLogic
    {
        private static readonly log4net.ILog _log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// 操作対象の帳票の値
        /// </summary>
        /// <remarks>
        /// 申告書Bが内包するデータ型と揃えなければチェック時に怒られる
        /// </remarks>
        [DataContract]
        public class 加入団体名
        {
            /// <summary>帳票値</summary>
            [DataMember]
            public string Value { get; set; }
        }

        #region フィールド

        /// <summary>
        /// ビジネスロジックで使用するコンテナクラス
        /// </summary>
        private Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer.IInstanceContainer container;

        /// <summary>バルク送受信アクセサクラス</summary>
        private IShinkokushoB_BulkDataAccessor bulkDBAccessor;

        /// <summary>
        /// データベースアダプターマネージャ
        /// </summary>
        private Obtato.Kaikei.Shotoku.Models.BizAdapter.IPsKessanShoCommonOutputManager commonMgr;
        
        /// <summary>
        /// 決算日（西暦）の下限値
        /// </summary>
        private const int YEAR_LIMITS = 2013;

        #endregion

        /// <summary>コンストラクタ</summary>
        /// <param name="container">ビジネスロジックで使用するコンテナクラス</param>
        public KanyuDantaiNameLogic(Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer.IInstanceContainer container)
            : base(container)
        {
            //コンテナ情報取得
            this.container = container;
            // Both dependencies are resolved once here. Dispose releases only bulkDBAccessor;
            // commonMgr is not released by this class.
            bulkDBAccessor = this.container.Resolve<IShinkokushoB_BulkDataAccessor>();

            commonMgr = this.container.Resolve<IBizAdapterDispatcher>().GetCommonoutputMgr();
        }
        /// <summary>
        /// 加入団体名情報ロード
        /// </summary>
        /// <returns>加入団体名</returns>
        public string LoadKanyuDantaiName()
        {
            _log.Debug("enter");

            KanyuDantaiNameLogic.加入団体名 data = new KanyuDantaiNameLogic.加入団体名();

            // The read uses only the start ID, while saves cover the StartId to EndId range. The
            // out argument replaces the record created above.
            if (!Execute(() => bulkDBAccessor.帳票データの読み込み<加入団体名>(
                ShinkokushoBModel.データベース設定.加入団体名_StartId,
                out data)))
            {

                //DBから取得できない場合は、データベースアダプターから取得、画面再表示時のためにDB登録
                _log.Debug("申告書Bテーブルに値なし");
                
                // The fallback comes from the common output manager and is then written back to
                // the table.
                data.Value=commonMgr.GetString(129);

                if(!Execute(()=>bulkDBAccessor.帳票データの保存<加入団体名>(
                    ShinkokushoBModel.データベース設定.加入団体名_StartId,
                    ShinkokushoBModel.データベース設定.加入団体名_EndId,
                    data
                    ))){
                        _log.Debug("申告書Bテーブル反映失敗");
                        // If the write-back fails, the fallback value is dropped and an empty
                        // string is returned instead of a value the table does not hold.
                        data.Value =string.Empty;
                }

            }

            return data.Value;
        }

        /// <summary>
        /// 加入団体名情報保存
        /// </summary>
        /// <param name="data">加入団体名</param>
        /// <returns>処理成功可否</returns>
        public bool SaveKanyuDantaiName(string data)
        {
            _log.Debug("enter");

            加入団体名 writeData = new 加入団体名()
            {
                Value = data
            };
            
            // Overwrites the stored field with the caller's string. A false result means the write
            // did not succeed.
            return Execute(() => bulkDBAccessor.帳票データの保存<加入団体名>(
                ShinkokushoBModel.データベース設定.加入団体名_StartId,
                ShinkokushoBModel.データベース設定.加入団体名_EndId,
                writeData));
        }


        #region IDisposableメンバ

        /// <summary>
        /// オブジェクトの終了処理を行います。
        /// <see cref="Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses.DisposableBase.Dispose(bool)"/>
        /// </summary>
        /// <param name="disposing">マネージドリソースを解放する場合はtrue、アンマネージドリソースのみを解放する場合はfalse</param>
        protected override void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls no-ops after the first.
            if (_disposed) return;

            if (disposing)
            {
                if (bulkDBAccessor != null)
                {
                    bulkDBAccessor.Dispose();
                    bulkDBAccessor = null;
                }

            }

            // Set even when disposing is false, so a later managed dispose will not release the
            // accessor.
            _disposed = true;
        }
        #endregion
    }
}
