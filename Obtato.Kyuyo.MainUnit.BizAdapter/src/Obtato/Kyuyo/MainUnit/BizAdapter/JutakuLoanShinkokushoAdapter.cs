using System;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.MainUnit.BizAdapter
{
    /// <summary>
    /// 住宅借入金等特別控除申告書データコンテナ変換
    /// </summary>
    public static partial class JutakuLoanShinkokushoAdapter
    {
        /// <summary>
        /// 住宅借入金等特別控除申告書データを取得
        /// </summary>
        public static JutakuLoanShinkokushoContainerData GetJutakuLoanShinkokushoContainerData(int year, int empId)
        {
            try
            {
                return GetJutakuLoanShinkokushoContainerDataInternal(year, empId);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの読み込みに失敗", e);
            }
        }

        /// <summary>
        /// 住宅借入金等特別控除申告書データを保存
        /// </summary>
        public static void SetJutakuLoanShinkokushoContainerData(int year, ref JutakuLoanShinkokushoContainerData containerData)
        {
            try
            {
                SetJutakuLoanShinkokushoContainerDataInternal(year, ref containerData);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの書き込みに失敗", e);
            }
        }
    }
}
