using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType {
    /// <summary>
    /// 認証の種類
    /// </summary>
    [Serializable]
    public enum AuthenticationType : byte {
        /// <summary>
        /// 未設定(既定値)
        /// </summary>
        DefaultMSAccount = 0,
        /// <summary>
        /// 端末固有ID
        /// </summary>
        [Obsolete( "下位互換のため残しています。使用しないでください" )]
        CustomerNo = 1,
        /// <summary>
        /// ID
        /// </summary>
        ObtatoId = 2,
        /// <summary>
        /// プロキシ
        /// </summary>
        [Obsolete( "下位互換のため残しています。使用しないでください" )]
        Proxy = 3,
        /// <summary>
        /// 新認証
        /// </summary>
        UniID = 4
    }
}
