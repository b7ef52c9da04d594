/*
 * Decodes a registration number string and classifies it against the product.
 * DecodeObtatoRegNoAndGetRegistResult must run first. It fills the private decoded number, or
 * clears it and throws when the characters, grade or product code don't match.
 * WriteDecodedObtatoRegNo then writes the decoded number for the product, and returns false if
 * nothing was decoded.
 */
using System;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ModuleDef;
using Obtato.IxroTo.BizLogic.Procedures;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.BizLogic.Registration;
using Obtato.IxroTo.Protect;

namespace Obtato.NorviTor.Transaction
{
    internal class ObtatoRegNoRegister
    {
        public ObtatoRegNoRegister(NetworkSettings settings, ProductInfo productInfo, string obtatoRegNo)
        {
            Settings = settings;
            ProductInfo = productInfo;
            // The constructor argument is stored as YayoRegNo, which DecodeObtatoRegNo reads.
            YayoRegNo = obtatoRegNo;
        }

        /// <summary>
        /// ネットワーク設定情報を取得します。
        /// </summary>
        public NetworkSettings Settings { get; private set; }

        /// <summary>
        /// 製品情報を取得します。
        /// </summary>
        public ProductInfo ProductInfo { get; private set; }

        /// <summary>
        /// 登録番号の文字列を取得します。
        /// </summary>
        public string YayoRegNo { get; private set; }

        /// <summary>
        /// 登録番号をデコードし、同時に製品の整合性を確認します。
        /// </summary>
        public RegistResult DecodeObtatoRegNoAndGetRegistResult()
        {
            // 登録番号をデコードする
            DecodeObtatoRegNo();

            // Repeats the grade lookup already validated during decoding, here to read
            // IsNeedActivation.
            var gradeInfo = ProductInfo.ModuleDefInfo.GetGradeDefInfoFromObtatoRegNo(DecodedObtatoRegNo);

            // Checks run in order: skip kinds throw, a grade with no activation need gives
            // SecondOrLater, and a number for registered users gives Registted, otherwise Waiting.
            // For example, no skip, activation needed and ForRegistedUser true gives Registted.
            if (DecodedObtatoRegNo.IsSkip || DecodedObtatoRegNo.IsLimitedSkip)
            {
                throw new ObtatoRegNoDecodeException();
            }
            else if (gradeInfo.IsNeedActivation == false)
            {
                return RegistResult.SecondOrLater;
            }
            else if (DecodedObtatoRegNo.ForRegistedUser)
            {
                return RegistResult.Registted;
            }
            return RegistResult.Waiting;
        }

        /// <summary>
        /// デコード済の登録番号ファイルを製品のインストールフォルダに書き出します。
        /// </summary>
        /// <returns>, True:正常終了, False : ネットワーク判定の為、ファイル出力をしない</returns>
        public bool WriteDecodedObtatoRegNo()
        {
            // Null means decoding never ran or failed. Callers read false as the network-judgement
            // case, in which no file is written.
            if (DecodedObtatoRegNo == null)
            {
                return false; // ネットワーク判定
            }

            RegistNumbers.WriteObtatoRegNo(ProductInfo, DecodedObtatoRegNo);
            return true;
        }

        #region プライベートロジック

        /// <summary>
        /// 登録番号をデコードします。
        /// </summary>
        private void DecodeObtatoRegNo()
        {
            // Each failure path below sets DecodedObtatoRegNo to null before throwing, so a later
            // WriteDecodedObtatoRegNo returns false.
            if (!ObtatoRegNo.CheckAllTableSource(YayoRegNo))
            {
                DecodedObtatoRegNo = null;
                throw new ArgumentException("使用できない文字が含まれています。");
            }

            DecodedObtatoRegNo = ObtatoRegNo.Decode(ProtectCode.Key, YayoRegNo);

            // An ArgumentException from the grade lookup is rethrown as it is. Any other exception
            // becomes an ArgumentException with the original inside.
            try
            {
                // 製品グレードの整合性
                ProductInfo.ModuleDefInfo.GetGradeDefInfoFromObtatoRegNo(DecodedObtatoRegNo);
            }
            catch (ArgumentException)
            {
                DecodedObtatoRegNo = null;
                throw;
            }
            catch (Exception e)
            {
                DecodedObtatoRegNo = null;
                throw new ArgumentException("製品グレードが一致しません。", e);
            }

            // 製品コードの整合性
            if (DecodedObtatoRegNo.Product != ProductInfo.ModuleDefInfo.Product)
            {
                // The product code is checked only after the grade lookup has succeeded.
                DecodedObtatoRegNo = null;
                throw new ArgumentException("製品が一致しません。");
            }
        }

        /// <summary>
        /// 登録番号のデコード済オブジェクトを取得します。
        /// </summary>
        private IxroTo.BizLogic.Registration.ObtatoRegNo DecodedObtatoRegNo { get; set; }

        #endregion
    }
}
