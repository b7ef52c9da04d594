/*
 * Manages the IKyuyoService client channel by putting a KyuyoServiceWrapper in front of whatever
 * channel the base ChannelController provides. The wrapper is built in the constructor around a
 * NullKyuyoService, so Channel returns an object even before Initialize. Initialize then points
 * the wrapper at base.Channel. CanChannelUses and Terminate both test base.Channel: a
 * NullKyuyoService there means the channel is unusable, and Terminate then skips closing and
 * leaves ServiceState unchanged.
 */
using System.ServiceModel;
using Obtato.Kyuyo.Common;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.BizService.Communication
{
    /// <summary>
    /// KyuyoService用のChannelControllerです。
    /// </summary>
    public class KyuyoChannelController : ChannelController<IKyuyoService, NullKyuyoService>
    {
        #region field
        /// <summary>
        /// KyuyoServiceへの通信Wrapper
        /// </summary>
        private KyuyoServiceWrapper _wrapper;
        #endregion

        /// <summary>
        /// クライアントのエンドポイント名を取得します。
        /// </summary>
        protected override string ClientEndpointName
        {
            get
            {
                return "KyuyoServiceChanel";
            }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public KyuyoChannelController()
        {
            //リフレクション中の呼び出し等対応
            _wrapper = new KyuyoServiceWrapper(null, new NullKyuyoService());
        }

        /// <summary>
        /// 初期化処理です。
        /// </summary>
        public override void Initialize()
        {
            // Runs before the assignment below so that base.Channel is read only after the base
            // has set it up.
            base.Initialize();

            //ActualServiceの設定
            _wrapper.ActualService = base.Channel;
        }

        /// <summary>
        /// 通信チャネルの取得可否を示します。
        /// </summary>
        public bool CanChannelUses
        {
            get
            {
                // Channel always returns the wrapper, not a NullKyuyoService, so the base
                // channel is checked here.
                if (base.Channel is NullKyuyoService)
                {
                    //NullServiceは利用不可
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// サービスへの接続に使用するチャネルを取得します。
        /// </summary>
        public override IKyuyoService Channel
        {
            get
            {
                //Wrapperを返す
                return _wrapper;
            }
        }

        /// <summary>
        /// 終了処理です。
        /// </summary>
        public override void Terminate()
        {
            //接続失敗時はここで処理が終わるように実装
            if (base.Channel is NullKyuyoService)
            {
                //NullServiceは処理不要
                return;
            }

            // A graceful Close is tried first, and on CommunicationException the channel is
            // aborted instead. Any other exception type leaves this method before ServiceState is
            // changed.
            try
            {
                ((IClientChannel)base.Channel).Close();
            }
            catch (CommunicationException)
            {
                ((IClientChannel)base.Channel).Abort();
            }
            ServiceState.BeUnavailable();
        }

    }
}
