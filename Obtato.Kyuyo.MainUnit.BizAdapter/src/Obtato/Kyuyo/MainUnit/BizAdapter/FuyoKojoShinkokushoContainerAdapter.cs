/*
 * Converts dependent-deduction declaration enums to and from the short codes used by the native
 * layer, and exposes wrapped entry points for reading and saving that declaration's container
 * data. Each CnvToShort overload has a matching CnvTo… reverse method, and unknown input on either
 * side falls back to a default value instead of throwing. GetDepRetirementData asks Module1 for a
 * record count, allocates an unmanaged buffer of 202 bytes per record and fills it. It returns
 * null, with the count reset to zero, when any step fails. The public Get and Set methods rethrow
 * every exception as a SystemException that keeps the original as its inner exception.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.MainUnit.BizAdapter
{
    /// <summary>
    /// 扶養控除申告書コンテナデータ変換
    /// </summary>
    public static class FuyoKojoShinkokushoUtil
    {
        /// <summary>
        /// short型に変換
        /// </summary>
        /// <param name="src">変換元</param>
        /// <returns>変換後</returns>
        public static short CnvToShort(FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType src)
        {
            // Widow is written as 1 and SingleParent as 2, and CnvToSingleParentType reads those
            // same codes back, so a round trip keeps the value. None, and any value outside the
            // enum, become 0.
            short type;
            switch (src)
            {
                case FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.Widow: // 女性
                    type = 1;
                    break;
                case FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.SingleParent: // 男性
                    type = 2;
                    break;
                case FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.None: // なし
                default:
                    type = 0;
                    break;
            }

            return type;
        }

        /// <summary>
        /// short型に変換
        /// </summary>
        /// <param name="kafuType">変換元</param>
        /// <returns>変換後</returns>
        public static short CnvToShort(FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType kafuType)
        {
            // Unlike the other overloads, NONE is written as 1 rather than 0, and General is
            // written as 2; CnvToKafuType reverses this pairing. Any other member also gives 1, so
            // it reads back as NONE.
            short nType;
            switch (kafuType)
            {
                case FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.NONE:
                    nType = 1;
                    break;

                case FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.General:
                    nType = 2;
                    break;
                default:
                    nType = 1;
                    break;
            }
            return nType;
        }

        /// <summary>
        /// type starts at 0, so a value outside the three listed members, which matches no case,
        /// still returns 0 (None). Special is always written as 2.
        /// </summary>
        public static short CnvToShort(FuyoKojoShinkokushoContainerData.DisabilityPersonType personalType)
        {
            short type = 0;
            switch (personalType)
            {
                case FuyoKojoShinkokushoContainerData.DisabilityPersonType.None: // なし
                    type = 0;
                    break;
                case FuyoKojoShinkokushoContainerData.DisabilityPersonType.General: // 一般
                    type = 1;
                    break;
                case FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special: // 特別
                    type = 2;
                    break;
            }


            return type;
        }

        /// <summary>
        /// short型に変換
        /// </summary>
        /// <param name="depType">変換元</param>
        /// <returns>変換後</returns>
        public static short CnvToShort(FuyoKojoShinkokushoContainerData.DependType depType)
        {
            // Codes 0 to 4 follow the order NONE, Specific, Elderly, ElderlyParentEtc, Younger,
            // and CnvToDependType uses the same table, so for example Elderly → 2 → Elderly.
            // Unknown members are written as 0.
            switch (depType)
            {
                case FuyoKojoShinkokushoContainerData.DependType.NONE: // なし
                    return 0;

                case FuyoKojoShinkokushoContainerData.DependType.Specific: // 特定
                    return 1;

                case FuyoKojoShinkokushoContainerData.DependType.Elderly: // 老人
                    return 2;

                case FuyoKojoShinkokushoContainerData.DependType.ElderlyParentEtc: // 同居老親等
                    return 3;

                case FuyoKojoShinkokushoContainerData.DependType.Younger: // 年少
                    return 4;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reverses the DependType overload of CnvToShort. Codes outside 0 to 4, such as -1 or 5,
        /// read as NONE rather than throwing.
        /// </summary>
        public static FuyoKojoShinkokushoContainerData.DependType CnvToDependType(short ntype)
        {
            switch (ntype)
            {
                case 0:
                    return FuyoKojoShinkokushoContainerData.DependType.NONE;

                case 1:
                    return FuyoKojoShinkokushoContainerData.DependType.Specific;

                case 2:
                    return FuyoKojoShinkokushoContainerData.DependType.Elderly;

                case 3:
                    return FuyoKojoShinkokushoContainerData.DependType.ElderlyParentEtc;

                case 4:
                    return FuyoKojoShinkokushoContainerData.DependType.Younger;

                default:
                    return FuyoKojoShinkokushoContainerData.DependType.NONE;
            }
        }

        /// <summary>
        /// Both 2 and 3 read as Special, so a stored 3 comes back as 2 once CnvToShort writes it
        /// again. Every other code, including negatives, reads as None.
        /// </summary>
        public static FuyoKojoShinkokushoContainerData.DisabilityPersonType CnvToDisabilityPersonType(short ntype)
        {
            switch (ntype)
            {
                case 0:
                    return FuyoKojoShinkokushoContainerData.DisabilityPersonType.None;
                case 1:
                    return FuyoKojoShinkokushoContainerData.DisabilityPersonType.General;
                case 2:
                    return FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
                case 3:
                    return FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
                default:
                    return FuyoKojoShinkokushoContainerData.DisabilityPersonType.None;
            }
        }

        /// <summary>
        /// Only 2 yields General; 1, and every other code including 0, read as NONE, which matches
        /// CnvToShort writing NONE as 1.
        /// </summary>
        public static FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType CnvToKafuType(short ntype)
        {
            if (ntype == 1)
            {
                return FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.NONE;
            }
            else if (ntype == 2)
            {
                return FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.General;
            }
            else
            {
                // 該当せず
                return FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.NONE;
            }
        }

        /// <summary>
        /// Reverses the SingleParentType overload of CnvToShort: 1 and 2 map back to Widow and
        /// SingleParent, and 0 or any other code gives None.
        /// </summary>
        public static FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType CnvToSingleParentType(short src)
        {
            switch (src)
            {
                case 1:
                    return FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.Widow;
                case 2:
                    return FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.SingleParent;
                default:
                    return FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.None;
            }
        }

    }

    /// <summary>
    /// 扶養控除申告書コンテナデータ変換
    /// </summary>
    public static partial class FuyoKojoShinkokushoContainerAdapter
    {
        #region データコンテナ取得

        /// <summary>
        /// 扶養親族の退職情報データを取得
        /// </summary>
        /// <param name="empId">対象従業員</param>
        /// <param name="count">取得件数</param>
        /// <returns>取得データ（取得できない場合はnull）</returns>
        private static unsafe _DepRetirementData* GetDepRetirementData(int empId, int* count)
        {
            void* pvBuffer;

            // *count receives the native count at once and is reset to 0 on every failure path
            // below, so callers can rely on it being 0 whenever null is returned.
            int nComp = 0;
            // 件数取得
            nComp = Module1.GetRetirementTableIndex(empId);
            *count = nComp;
            // ０件は念のため
            if (nComp <= 0)
            {
                *count = 0;
                return null;
            }

            // ワーク作成 
            {
                uint  bufferSize;
                // The cap is the largest count whose byte size still fits in a uint. 21262214 ×
                // 202 = 4,294,967,228, while 21262215 × 202 = 4,294,967,430 would exceed
                // uint.MaxValue (4,294,967,295) and wrap. Larger counts request uint.MaxValue
                // bytes instead, and the allocator then either returns a block or returns null.
                if ((uint)nComp <= 21262214u) // オーバーフロー防止
                    bufferSize = (uint)nComp * 202u; // 1件202byte
                else
                    bufferSize = uint.MaxValue;

                pvBuffer = Module1.AllocateRawBlock(bufferSize);

                // A null block means no memory was obtained, so nothing needs freeing on this
                // path.
                if (pvBuffer == null)
                {
                    *count = 0;
                    return null;
                }
            }

            // データ取得
            if (!Module1.TryReadRetirementData(empId, *count, (_DepRetirementData*)pvBuffer))
            {
                // 取得できなかったら解放して復帰する
                Module1.FreeRawBlock(pvBuffer);
                *count = 0;
                return null;
            }
            // On success the unmanaged block is not freed here; the caller receives the pointer
            // together with *count records and holds the block from then on.
            return (_DepRetirementData*)pvBuffer;
        }
        #endregion

        /// <summary>
        /// 扶養控除申告書データを取得
        /// </summary>
        public static FuyoKojoShinkokushoContainerData GetFuyoKojoShinkokushoContainerData(int empId)
        {
            // An exception of any type from the read is rethrown as a SystemException with the
            // original kept as InnerException, so callers see one exception type for every read
            // failure.
            try
            {
                return GetFuyoKojoShinkokushoContainerDataInternal(empId);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの読み込みに失敗", e);
            }
        }

        /// <summary>
        /// 複数従業員の扶養控除申告書データを取得
        /// </summary>
        public static FuyoKojoShinkokushoContainerListData GetFuyoKojoShinkokushoContainerListData(List<long> employeeIdList)
        {
            // Uses the same wrapping as GetFuyoKojoShinkokushoContainerData; the list of long
            // employee IDs is passed on as is.
            try
            {
                return GetFuyoKojoShinkokushoContainerListDataInternal(employeeIdList);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの読み込みに失敗", e);
            }
        }

        /// <summary>
        /// 扶養控除申告書データを保存
        /// </summary>
        public static int SetFuyoKojoShinkokushoContainerData(ref FuyoKojoShinkokushoContainerData containerData, bool forceSave)
        {
            // containerData is passed by ref, so any assignment the save makes to it reaches the
            // caller. forceSave and the returned int pass straight through, and failures carry the
            // write message rather than the read message.
            try
            {
                return SetFuyoKojoShinkokushoContainerDataInternal(ref containerData, forceSave);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの書き込みに失敗", e);
            }
        }

        /// <summary>
        /// 基配所控除申告書の入力状態を取得
        /// </summary>
        public static KihaishoState IsKihaishoKojoInput(int year, int empId)
        {
            // Takes year before empId, unlike the other entry points here; failures are wrapped as
            // read errors.
            try
            {
                return IsKihaishoKojoInputInternal(year, empId);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの読み込みに失敗", e);
            }
        }
    }
}
