/*
 * View model for exporting the address list as a ContactXML file. SetFullPath names the output
 * file from ProductType inside FilePath. Worker_DoWork writes the list with a progress worker and
 * then stores FilePath in the registry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using Obtato.App.Atena.RegKey;

namespace Obtato.App.Atena
{
    /// <summary>
    /// 住所録作成ビューモデルクラス
    /// </summary>
    internal class JyusyorokuViewModel : AtenaViewModelBase
    {
        //--------------------------------------
        // コンストラクタ
        //--------------------------------------

        public JyusyorokuViewModel()
        {
        }

        /// <summary>
        /// All setup is done by the base constructor.
        /// </summary>
        public JyusyorokuViewModel(String strProductType, String strOutputType, string lpAddressFileName)
            : base(strProductType, strOutputType, lpAddressFileName)
        {
        }

        public override void SetFullPath()
        {
            // For example, ProductType "A" gives FilePath\A_Contact.xml.
            FullPath = Path.Combine(FilePath, ProductType + "_Contact.xml");
        }

        protected override String SaveFileDLGFilter()
        {
            // Only one filter entry is offered, so the save dialog lists XML files only.
            return "住所録形式（ContactXML）(*.xml)|*.xml";
        }

        public override void Worker_DoWork()
        {
            // ワーカースレッド関数の中ではViewでのデータバインディングな変数ではなく、アクセッサを経たプロパティを使う
            var contactXml = new ContactXML();
            // Uses the base-class fields and FullPath rather than bound view properties, as the
            // comment above requires on the worker thread.
            contactXml.XMLOut(this._jyusyourokList, FullPath, this.ProductType, this.worker);

            // レジストリ
            YRegKey regkey = new YRegKey();
            // Runs only if XMLOut returns without throwing, so a failed export leaves the registry
            // unchanged.
            regkey.WriteRegAtena(FilePath);
        }
    }
}
