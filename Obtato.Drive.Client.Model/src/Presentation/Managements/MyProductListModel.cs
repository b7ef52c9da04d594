using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    /// <summary>
    /// Product list returned by the management service, with the common admin data from the base
    /// class.
    /// </summary>
    public class MyProductListModel : AdminInfoBaseModel
    {
        /// <summary>
        /// マイ製品一覧
        /// </summary>
        public List<MyProductInfoBaseModel> MyProductList { get; set; }
    }

    /// <summary>
    /// 解除マイ製品クラス
    /// </summary>
    public class ReleaseMyProductModel : MyProductListModel
    {
        /// <summary>
        /// 解除マイ製品
        /// </summary>
        public MyProductInfoBaseModel ReleaseProduct { get; set; }
    }

    /// <summary>
    /// マイ製品基底クラス
    /// </summary>
    [Serializable]
    public class MyProductInfoBaseModel : PropertyChangedBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MyProductInfoBaseModel()
        { }

        /// <summary>
        /// ユーザID
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Obtato ID
        /// </summary>
        public string ObtatoId { get; set; }

        /// <summary>
        /// サービス契約ID
        /// </summary>
        public string SvcContractId { get; set; }

        /// <summary>
        /// 解除フラグ
        /// </summary>
        public bool IsRemoved { get; set; }


    }
}
