/*
 * Reads and saves withholding-record data, by year or by employee, and copies dependent and
 * disability head counts from a native FuyoShinzokuNinzuData structure into a managed summary
 * object. Each public method only calls its matching Internal method inside a try block. Any
 * exception is rethrown as a SystemException with a read or write failure message, and the
 * original is kept as the inner exception. The copy helper reads straight through the pointer,
 * field by field.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;


namespace Obtato.Kyuyo.MainUnit.BizAdapter
{
    /// <summary>
    /// 源泉徴収簿データ　ビジネスロジック変換
    /// </summary>
    public partial class GensenChoshuContainerAdapter
    {

        /// <summary>
        /// 扶養人数集計情報設定
        /// </summary>
        /// <param name="hFuyoShinzokuSummaryData">設定先の扶養人数集計情報</param>
        /// <param name="refFuyoNizuData">扶養人数データ</param>
        private static unsafe void FillFuyoShinzokuSummaryData(FuyoShinzokuSummaryData hFuyoShinzokuSummaryData, FuyoShinzokuNinzuData* refFuyoNizuData)
        {
            // This copies field by field from native memory into the summary object; the pointer
            // must be non-null and must point to valid FuyoShinzokuNinzuData.
            hFuyoShinzokuSummaryData.年少扶養人数 = refFuyoNizuData->年少扶養人数;
            hFuyoShinzokuSummaryData.一般扶養人数 = refFuyoNizuData->一般扶養人数;
            hFuyoShinzokuSummaryData.特定扶養人数 = refFuyoNizuData->特定扶養人数;
            hFuyoShinzokuSummaryData.老人扶養人数 = refFuyoNizuData->老人扶養人数;
            hFuyoShinzokuSummaryData.同居老親等扶養人数 = refFuyoNizuData->同居老親等扶養人数;
            hFuyoShinzokuSummaryData.一般障害者人数 = refFuyoNizuData->一般障害者人数;
            hFuyoShinzokuSummaryData.特別障害者人数 = refFuyoNizuData->特別障害者人数;
            // All eight counts are copied as they are, with no check of their range or of how they
            // relate to each other.
            hFuyoShinzokuSummaryData.同居特別障害者人数 = refFuyoNizuData->同居特別障害者人数;
        }

        /// <summary>
        /// 源泉徴収票の対象従業員を取得
        /// </summary>
        public static GensenChoshuhyoEmployees GetGensenChoshuhyoEmployeesData(int year)
        {
            try
            {
                return GetGensenChoshuhyoEmployeesDataInternal(year);
            }
            catch (Exception e)
            {
                // Every exception type is caught, even a SystemException, so callers must look at
                // InnerException to find the real cause.
                throw new SystemException("DBの読み込みに失敗", e);
            }
        }

        /// <summary>
        /// 源泉徴収票データを取得
        /// </summary>
        public static GensenChoshuhyoContainerData GetGensenChoshuhyoContainerData(int year, List<long> employeeIds)
        {
            try
            {
                // employeeIds is passed on without any check, so a null or empty list gets
                // whatever the Internal method does with it.
                return GetGensenChoshuhyoContainerDataInternal(year, employeeIds);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの読み込みに失敗", e);
            }
        }

        /// <summary>
        /// 従業員一人の源泉徴収票データを取得
        /// </summary>
        public static GensenChoshuhyoInfoData GetGensenChoshuhyoContainerDataOfEmployee(long employeeId)
        {
            try
            {
                return GetGensenChoshuhyoContainerDataOfEmployeeInternal(employeeId);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの読み込みに失敗", e);
            }
        }

        /// <summary>
        /// 源泉徴収票データを保存
        /// </summary>
        public static void SetGensenChoshuhyoContainerData(GensenChoshuhyoContainerData containerData)
        {
            try
            {
                // The save returns nothing, so a failed write shows up only as the exception
                // below.
                SetGensenChoshuhyoContainerDataInternal(containerData);
            }
            catch (Exception e)
            {
                // The write failure message sets this apart from the read wrappers above, although
                // the exception type is the same.
                throw new SystemException("DBの書き込みに失敗", e);
            }
        }
    }
}
