using System;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.MainUnit.BizAdapter
{
    /// <summary>
    /// 保険料控除申告書データコンテナ変換
    /// </summary>
    public static partial class HokenryoKojoShinkokushoContainerAdapter
    {
        /// <summary>
        /// 保険料控除申告書データを取得
        /// </summary>
        public static HokenryoKojoShinkokushoContainerData GetHokenryoKojoShinkokushoContainerData(int year, int empId)
        {
            try
            {
                return GetHokenryoKojoShinkokushoContainerDataInternal(year, empId);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの読み込みに失敗", e);
            }
        }

        /// <summary>
        /// 保険料控除申告書データを保存（最後に取得した従業員のデータとして）
        /// </summary>
        public static void SetHokenryoKojoShinkokushoContainerData(int year, ref HokenryoKojoShinkokushoContainerData containerData)
        {
            try
            {
                SetHokenryoKojoShinkokushoContainerDataInternal(year, ref containerData);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの書き込みに失敗", e);
            }
        }
    }
}
