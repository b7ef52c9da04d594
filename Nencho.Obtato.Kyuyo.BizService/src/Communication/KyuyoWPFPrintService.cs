/*
 * Gives the payroll WPF side access to master data, payment rules, withholding-slip data and
 * personal-number data. Each call goes to a static adapter, and the result comes back unchanged.
 * Most methods write enter and exit debug lines around the call; on an exception they log its full
 * text and rethrow it. GetPaymentRuleData writes enter and exit but does not log the exception
 * text. The department, year and withholding-slip methods do no logging at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.Common;

namespace Nencho.Obtato.Kyuyo.BizService.Communication
{
    /// <summary>
    /// 給与WPFのプリント系機能へのインターフェイス実装
    /// 給与WPFから本モジュール(給与のワークモジュール）へのアクセスは本クラス経由のみ
    /// </summary>
    [Export(typeof(IKyuyoWPFPrintService))]
    public class KyuyoWPFPrintService : IKyuyoWPFPrintService
    {
        /// <summary>
        /// The finally block writes "exit" whether the call succeeds or fails, so each "enter" in
        /// the log has a matching "exit".
        /// </summary>
        public CommonMasterContainerData GetCommonMasterContainerData()
        {
            Logger.Instance.Debug("enter");
            try
            {
                return CommonMasterContainerAdapter.GetCommonMasterContainerData();
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(e.ToString());
                // A bare throw passes the adapter's exception to the WPF caller with its original
                // stack trace.
                throw;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        public CommonMasterContainerData.SalaryPaymentRule GetPaymentRuleData()
        {
            Logger.Instance.Debug("enter");
            try
            {
                // With no catch block here, a failure shows in the log only as enter followed by
                // exit, with no exception text.
                return CommonMasterContainerAdapter.GetPaymentRuleData();
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }

        }

        #region"マイナンバー取得 テスト用"
        public byte[] GetIV()
        {
            Logger.Instance.Debug("enter");
            try
            {
                return MynumberAdapter.GetIV();
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(e.ToString());
                throw;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        public bool EntriedMynumberExceptSalaryPayer()
        {
            Logger.Instance.Debug("enter");
            try
            {
                return MynumberAdapter.EntriedMynumberExceptSalaryPayer();
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(e.ToString());
                throw;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        /// <summary>
        /// The ID list is passed through as given and is not checked here for null or emptiness.
        /// </summary>
        public MynumberIchiranContainerData GetMynumberIchiranContainerData(List<long> EmployeeIds)
        {
            Logger.Instance.Debug("enter");
            try
            {
                return MynumberAdapter.GetMynumberIchiranContainerData(EmployeeIds);
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(e.ToString());
                throw;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        public void EntryLog_PrintMynumber(string formName)
        {
            Logger.Instance.Debug("enter");
            try
            {
                MynumberAdapter.EntryLog_PrintMynumber(formName);
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(e.ToString());
                throw;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        public void EntryLog_ShowMynumber(string screenName)
        {
            Logger.Instance.Debug("enter");
            try
            {
                MynumberAdapter.EntryLog_ShowMynumber(screenName);
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(e.ToString());
                throw;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }
        #endregion"マイナンバー取得 テスト用"

        #region 源泉徴収
        public GensenChoshuhyoContainerData GetGensenChoshuhyoContainerData(int nYear)
        {
            // The list always holds exactly one employee ID, 1, whatever the caller does. A call
            // with year N therefore asks the adapter for year N and employee 1 only.
            List<long> employeeIdList = new List<long>();
            employeeIdList.Add(1);
            GensenChoshuhyoContainerData data =
                GensenChoshuContainerAdapter
                    .GetGensenChoshuhyoContainerData(nYear, employeeIdList);

            // Any exception from the adapter reaches the caller without being logged, because
            // there is no try block here.
            return data;
        }

        #endregion

        /// <summary>
        /// プルダウン用の部門情報取得
        /// </summary>
        /// <returns>部門情報</returns>
        /// <remarks>【DB依存】Entity影響範囲</remarks>
        public CommonMasterContainerData.DepartmentInfoData GetDepartmentInfoData()
        {
            // This is a plain pass-through with no logging, so adapter failures reach the caller
            // unrecorded.
            return CommonMasterContainerAdapter.GetDepartmentInfoData();
        }

        /// <summary>
        /// Naviで設定された給与年度を取得
        /// </summary>
        /// <returns>Naviの給与年度</returns>
        public int GetCurrentNenchoYear()
        {
            // The year is fetched from the adapter on every call; nothing is cached in this class.
            return CommonMasterContainerAdapter.GetNenchoNendo();
        }
    }
}
