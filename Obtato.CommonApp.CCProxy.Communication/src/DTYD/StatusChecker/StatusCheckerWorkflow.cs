/*
 * Reports whether the drive feature is available by reading the authentication record from a named
 * shared memory area. A missing area, an area that cannot be opened, or any exception gives an
 * Error result with IsAvailable false. A readable record gives Success, with IsAvailable taken
 * from its IsUserInfoType2 flag. The start and end log entries are written on every path, because
 * the end entry sits in finally.
 */
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.StatusChecker
{
    using Resources = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;

    /// <summary>
    /// ドライブの利用チェック処理
    /// </summary>
    public class StatusCheckerWorkflow : IStatusCheckerWorkflow
    {
        /// <summary>
        /// ドライブの利用チェック処理
        /// </summary>
        /// <returns>IsAvailableResult</returns>
        public IsAvailableResult Execute()
        {
            Logger.Info("Contosoドライブ利用状況チェック開始");
            try
            {
                // The manager is disposed whenever this block is left, including by the early
                // returns below.
                using (MMFManager manager = new MMFManager(Resources.MMFName))
                {
                    // 共有メモリが存在しない場合は、ドライブ利用なし
                    if (!(manager.IsExist()))
                    {
                        return new IsAvailableResult{ ResultType = ResultType.Error, ResultCode = null, ResultMessage = null, IsAvailable = false };
                    }

                    // MMF開けなかったら、ドライブ利用なし
                    if (!(manager.Open()))
                    {
                        return new IsAvailableResult{ ResultType = ResultType.Error, ResultCode = null, ResultMessage = null, IsAvailable = false };
                    }

                    // 認証情報の取得
                    UniIDAuthInfo uniid = manager.Read<UniIDAuthInfo>();

                    // Success here only means the record could be read. IsAvailable is still false
                    // whenever IsUserInfoType2 is false.
                    return new IsAvailableResult{ ResultType = ResultType.Success, ResultCode = null, ResultMessage = null, IsAvailable = uniid.IsUserInfoType2 };
                }
            }
            catch (System.Exception)
            {
                // ドライブ利用なし
                return new IsAvailableResult{ ResultType = ResultType.Error, ResultCode = null, ResultMessage = null, IsAvailable = false };
            }
            finally
            {
                Logger.Info("Contosoドライブ利用状況チェック終了");
            }
        }
    }
}
