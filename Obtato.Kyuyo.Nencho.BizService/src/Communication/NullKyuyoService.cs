/*
 * Stands in for IKyuyoService when no real service is reachable: each member does nothing and
 * returns a fixed default. Most container getters return a freshly built empty instance. Several
 * return null instead: login user info, the IV, the Mynumber containers, carfare data, PCDesk link
 * data and the data folder path. Setters discard their argument, bool operations return false, the
 * decimal calculations return 0, and the two result enums give 未処理. Many members are virtual so a
 * subclass can override single operations. If this class is hosted, ServiceBehavior makes WCF use
 * one instance for all calls.
 */
using System;
using System.Collections.Generic;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using System.ServiceModel;

namespace Obtato.Kyuyo.Nencho.BizService.Communication
{
    /// <summary>
    /// 接続失敗時用のサービスです。<para />
    /// I/Fの実装のみ行っており、呼び出し側でのnull参照を防ぎます。
    /// </summary>
    [ServiceBehavior(InstanceContextMode=InstanceContextMode.Single)]
    public class NullKyuyoService : global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService
    {
        /// <summary>
        /// Auto-property starting at 0 that nothing in this class assigns, and GetCurrentNenchoYear
        /// does not read it, so the two year values are independent.
        /// </summary>
        public int CurrentServiceYear { get; set; }

        /// <summary>
        /// Plain auto-property: GetShinkokushoView neither reads nor sets it and builds a new
        /// instance on each call instead.
        /// </summary>
        public ShinkokushoView ShinkokushoView
        {
            get;
            set;
        }

        /// <summary>
        /// Non-virtual and empty, so there is no state to prepare, and a subclass can only hide it
        /// with new, not override it.
        /// </summary>
        public void Initialize()
        {
        }

        public virtual CalculateAnnualIncomeResult CalculateAnnualIncome(List<long> employeeIDs)
        {
            // 未処理 comes back whatever IDs are passed, including a null or empty list, since the
            // argument is never read.
            return CalculateAnnualIncomeResult.未処理;
        }

        /// <summary>
        /// Module open and close notifications are accepted and dropped, and nothing is tracked
        /// between the two calls.
        /// </summary>
        public virtual void NotifyNenchoModuleOpened()
        {
        }

        public virtual void NotifyNenchoModuleClosing()
        {
        }

        /// <summary>
        /// The handle is ignored, so no window is brought forward whatever hwnd holds, IntPtr.Zero
        /// included.
        /// </summary>
        public virtual void ActivateNenchoModule(IntPtr hwnd)
        {
        }

        public virtual void ActivateKyuyoMainUnit()
        {
        }

        /// <summary>
        /// Neither viewKind nor isAsync affects the outcome: each call reports 未処理 and opens
        /// nothing.
        /// </summary>
        public virtual OpenViewResult OpenSpecificView(KyuyoViewKind viewKind, bool isAsync)
        {
            return OpenViewResult.未処理;
        }

        public virtual ShinkokushoView GetShinkokushoView()
        {
            // A new instance on every call, so two calls never share an object and changes made to
            // one are not seen through the other.
            return new ShinkokushoView();
        }

        public virtual decimal CalculateNenzeigaku(decimal 差引課税給与所得金額)
        {
            // Returns 0 for any input amount, zero and negative values included, with no
            // calculation done.
            return 0;
        }


        public virtual decimal CalculateKyuyoShotokuKojogoKingaku(decimal 課税支給合計金額)
        {
            // As with CalculateNenzeigaku, the input amount is not read and the result is 0.
            return 0;
        }

        public virtual AdjustTaxResultContainerData AdjustTax(AdjustTaxParamContainerData containerData)
        {
            // The parameter container is neither read nor modified, and the caller receives a new,
            // default-constructed result container.
            return new AdjustTaxResultContainerData();
        }

        /// <summary>
        /// Both help entry points ignore their argument and open nothing, whatever the help ID or
        /// URL.
        /// </summary>
        public void ShowWebHelpByHelpID(int helpID)
        {
            
        }

        public void ShowWebHelpByUrl(string url)
        {
            
        }

        public QueryTaxPayAmountResult QueryTaxPayAmount(List<long> employeeIDs)
        {
            // The list handed to the result is empty no matter how many employee IDs were given,
            // so indexing it per employee throws unless its count is checked first.
            return new QueryTaxPayAmountResult(false, new List<decimal>());            
        }

        public virtual CommonMasterContainerData GetCommonMasterContainerData()
        {
            // CompanyInfo, 部門 and 給与規定 are each set to a new instance, so reading them yields
            // objects rather than whatever the container's own initializer leaves. 処理中年調年度 is set
            // to 0, not to the year GetCurrentNenchoYear returns.
            return new CommonMasterContainerData
            {
                CompanyInfo = new CommonMasterContainerData.CompanyInfoData(),
                部門 = new CommonMasterContainerData.DepartmentInfoData(),
                処理中年調年度 = 0,
                給与規定 = new CommonMasterContainerData.SalaryPaymentRule(),
            };
        }

        public virtual CommonMasterContainerData.CompanyInfoData GetCompanyInfoData()
        {
            // Each call gives a new empty object, separate from the CompanyInfo built inside
            // GetCommonMasterContainerData.
            return new CommonMasterContainerData.CompanyInfoData();
        }

        /// <summary>
        /// The passed data is dropped, so a later GetCompanyInfoData call still returns an empty
        /// object.
        /// </summary>
        public virtual void SetCompanyInfoData(CommonMasterContainerData.CompanyInfoData companyInfoData)
        {

        }

        public virtual CommonMasterContainerData.ResidentTaxBudgetAccount GetResidentTaxBudgetAccount()
        {
            return new CommonMasterContainerData.ResidentTaxBudgetAccount();
        }

        /// <summary>
        /// As with the company info pair, a value set here is not returned by the getter above.
        /// </summary>
        public virtual void SetResidentTaxBudgetAccount(CommonMasterContainerData.ResidentTaxBudgetAccount rtbAccount)
        {

        }

        public virtual CommonMasterContainerData.CompanyMyNumberInfoType GetCompanyMyNumberInfo()
        {
            // Returns an empty object, not null, unlike the Mynumber container getters further
            // down.
            return new CommonMasterContainerData.CompanyMyNumberInfoType();
        }

        public virtual CommonMasterContainerData.DepartmentInfoData GetDepartmentInfoData()
        {
            return new CommonMasterContainerData.DepartmentInfoData();
        }
        public virtual CommonMasterContainerData.BudgetAccountInfoData GetBudgetAccountInfoData()
        {
            return new CommonMasterContainerData.BudgetAccountInfoData();
        }
        public virtual CommonMasterContainerData.SimeGroupInfoData GetSimeGroupInfoData()
        {
            return new CommonMasterContainerData.SimeGroupInfoData();
        }

        public virtual int GetCurrentNenchoYear()
        {
            // A constant year comes back on every call, independent of CurrentServiceYear and of
            // the 0 placed in 処理中年調年度.
            return 2023;
        }

        public virtual CommonMasterContainerData.SalaryPaymentRule GetPaymentRuleData()
        {
            return new CommonMasterContainerData.SalaryPaymentRule();
        }

        /// <summary>
        /// The range value is ignored, so GetPaymentRuleData keeps returning a fresh default
        /// SalaryPaymentRule.
        /// </summary>
        public virtual void SetCalculationRange(CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 range)
        {

        }

        public virtual LabelFilterContainerData GetLabelFilterContainerData()
        {
            return new LabelFilterContainerData();
        }

        public virtual LabelFilterContainerData.FilteringConditionData GetFilteringConditionData(long filterID)
        {
            // Any filterID, known or not, yields a new empty condition, and this code does not
            // store the ID in it.
            return new LabelFilterContainerData.FilteringConditionData();
        }

        public virtual void SetFilteringConditionData(LabelFilterContainerData.FilteringConditionData filterData)
        {

        }

        /// <summary>
        /// Removing a known or unknown containerID has the same effect: none, and no error is
        /// raised.
        /// </summary>
        public virtual void RemoveFilteringConditionData(long containerID)
        {

        }

        public virtual LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData GetFilteringConditionAttachedItemData(long ItemId)
        {
            return new LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData();
        }
        public virtual void SetFilteringConditionAttachedItemData(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData item)
        {
        }

        /// <summary>
        /// Set and remove for attached items keep nothing, so the getter above returns an empty
        /// object for any ItemId afterwards.
        /// </summary>
        public virtual void RemoveFilteringConditionAttachedItemData(long ItemId)
        {

        }

        public virtual LabelColorContainerData GetLabelColorContainerData()
        {
            return new LabelColorContainerData();
        }

        public virtual PortalEmployeeListContainerData GetPortalEmployeeListContainerData()
        {
            // Portal data getters return empty containers, and the two per-employee getters below
            // do not use the ID passed to them.
            return new PortalEmployeeListContainerData();
        }

        public virtual EmployeeBasicInfoData GetEmployeeBasicInfoData(long empID)
        {
            return new EmployeeBasicInfoData();
        }
                
        public virtual EmployeeNenchoStatusData GetEmployeeNenchoStatusData(long empID)
        {
            return new EmployeeNenchoStatusData();
        }

        /// <summary>
        /// The portal container is dropped without being read.
        /// </summary>
        public virtual void SetPortalEmployeeContainerData(PortalEmployeeContainerData containerData)
        {
        }

        public virtual ShinkokushoCommonMasterContainerData GetShinkokushoCommonMasterContainerData()
        {
            return new ShinkokushoCommonMasterContainerData();
        }

        public virtual ShinkokushoEmployeeInfoContainerData GetShinkokushoEmployeeInfoContainerData(long empID)
        {
            // empID is unused, and each call builds a new empty container.
            return new ShinkokushoEmployeeInfoContainerData();
        }

       
        public virtual FuyoKojoShinkokushoContainerData GetFuyoKojoShinkokushoContainerData(long empID)
        {
            return new FuyoKojoShinkokushoContainerData();
        }

        public virtual FuyoKojoShinkokushoContainerListData GetFuyoKojoShinkokushoContainerListData(List<long> employeeIdList)
        {
            // The result does not grow with employeeIdList: a null, empty or long list gets the
            // same empty container.
            return new FuyoKojoShinkokushoContainerListData();
        }

        public virtual int SetFuyoKojoShinkokushoContainerData(FuyoKojoShinkokushoContainerData containerData, bool forceSave)
        {
            // Reports 0 whether forceSave is true or false, and nothing is written.
            return 0;
        }

        public virtual KihaishoState IsKihaishoKojoInput(int year, int empId)
        {
            // Both flags are set to false explicitly, whatever year and empId are passed.
            return new KihaishoState { IsDoitsuSeikeiMate = false, IsInput = false };
        }

        public virtual HokenryoKojoShinkokushoContainerData GetHokenryoKojoShinkokushoContainerData(long empID)
        {
            return new HokenryoKojoShinkokushoContainerData();
        }

        public virtual void SetHokenryoKojoShinkokushoContainerData(HokenryoKojoShinkokushoContainerData containerData)
        {
        }

        public virtual KihaishoKojoShinkokushoContainerData GetKihaishoKojoShinkokushoContainerData(long empID)
        {
            return new KihaishoKojoShinkokushoContainerData();
        }

        public virtual void SetKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData)
        {
        }

        public virtual KihaishoKojoShinkokushoContainerData CalcKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData)
        {
            // The result is a new empty container, not the input with values filled in, and the
            // argument is left unchanged.
            return new KihaishoKojoShinkokushoContainerData();
        }
        

        public virtual JutakuLoanShinkokushoContainerData GetJutakuLoanShinkokushoContainerData(long empID)
        {
            return new JutakuLoanShinkokushoContainerData();
        }

        public virtual void SetJutakuLoanShinkokushoContainerData(JutakuLoanShinkokushoContainerData containerData)
        {
        }
        public virtual ZenshokuInfoContainerData GetZenshokuInfoContainerData(long empID)
        {
            return new ZenshokuInfoContainerData();
        }

        public virtual void SetZenshokuInfoContainerData(ZenshokuInfoContainerData containerData)
        {
        }

        public virtual GensenChoshuhyoEmployees GetGensenChoshuhyoEmployeesData()
        {
            return new GensenChoshuhyoEmployees();
        }

        public virtual GensenChoshuhyoContainerData GetGensenChoshuhyoContainerData(List<long> EmployeeIds)
        {
            // EmployeeIds is not read, so the returned container has no link to the IDs requested.
            return new GensenChoshuhyoContainerData();
        }
        

        public virtual GensenChoshuhyoInfoData GetGensenChoshuhyoInfoData(long empID)
        {
            return new GensenChoshuhyoInfoData();
        }
        /// <summary>
        /// Nothing is stored, so GetGensenChoshuhyoContainerData keeps returning an empty container
        /// after this call.
        /// </summary>
        public virtual void SetGensenChoshuhyoContainerData(GensenChoshuhyoContainerData containerData)
        {
        }

        /// <summary>
        /// This and the summary getters below, through GetKintaiSummaryContainerData, are
        /// non-virtual, so a subclass cannot replace them by overriding.
        /// </summary>
        public ChinginDaichoContainerData GetChinginDaichoContainerData(List<long> employeeIdList)
        {
            return new ChinginDaichoContainerData();
        }

        public NenchoSummaryContainerData GetNenchoSummaryContainerData(List<long> employeeIdList)
        {
            return new NenchoSummaryContainerData();
        }

        public PaymentSummaryContainerData GetPaymentSummaryContainerData(List<long> employeeIdList)
        {
            return new PaymentSummaryContainerData();
        }

        public void SetPaymentSummaryContainerData(PaymentSummaryContainerData summaryContainer)
        {
        }

        public KintaiSummaryContainerData GetKintaiSummaryContainerData(List<long> employeeIdList)
        {
            return new KintaiSummaryContainerData();
        }

        public virtual MeisaiKomokuContainerData GetMeisaiKomokuContainerData()
        {
            return new MeisaiKomokuContainerData();
        }

        public virtual WithholdingDataContainerData GetWithholdingDataContainerData()
        {
            // Getter and setter share no state, so data given to SetWithholdingDataContainerData
            // is not seen here.
            return new WithholdingDataContainerData();
        }

        public bool SetWithholdingDataContainerData(WithholdingDataContainerData data)
        {
            // Nothing is saved, so this reports false, like the other bool setters below.
            return false;
        }

        public LockStatusContainerData GetLockStatusContainerData(List<long> EmployeeIds)
        {
            return new LockStatusContainerData();
        }

        public AdjustTaxInfoContainerData GetAdjustTaxInfoContainerData()
        {
            return new AdjustTaxInfoContainerData();
        }

        
        public virtual KyuyoShiharaiSokatsuhyoContainer GetKyuyoShiharaiSokatsuhyoContainerData(bool includeLittlePay)
        {
            // includeLittlePay does not change the returned empty container.
            return new KyuyoShiharaiSokatsuhyoContainer();
        }

        public HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type CalculateGensenChoshuhyoGokeihyo()
        {
            // Returns a new 給与所得の源泉徴収票合計表Type without computing anything from other data.
            return new HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type();
        }

        /// <summary>
        /// The OperationContract attributes on this pair leave their bodies as inert as the rest:
        /// the getter returns an empty container and the setter keeps nothing.
        /// </summary>
        [OperationContract()]
        public HouteiChoshoGokeiHyoContainerData GetHouteiChoshoGokeiHyoContainerData()
        {
            return new HouteiChoshoGokeiHyoContainerData();
        }

        [OperationContract()]
        public void SetHouteiChoshoGokeiHyoContainerData(HouteiChoshoGokeiHyoContainerData containerData)
        {
        }

        public HouteiChoshoGokeiHyoUchiwakeContainerData GetHouteiChoshoGokeiHyoUchiwakeContainerData()
        {
            return new HouteiChoshoGokeiHyoUchiwakeContainerData();
        }

        /// <summary>
        /// ログインユーザーの情報を返します。
        /// </summary>
        public virtual UserInformationData GetLoginUserInfo()
        {
            // Returns null, not an empty object, so callers must check for null before reading
            // user fields.
            return null;
        }

        /// <summary>
        /// 暗号化に使用するIVを返します
        /// </summary>
        public virtual byte[] GetIV()
        {
            // Returns null instead of a byte array, so any caller that uses the result as an IV
            // has to check for null first.
            return null;
        }

        /// <summary>
        /// 給与支払者以外にTenantのマイナンバーが登録されているか返します。
        /// </summary>
        public virtual bool EntriedMynumberExceptSalaryPayer()
        {
            // Reports false regardless of tenant state, since no registration data is consulted.
            return false;

        }

        /// <summary>
        /// 従業員の一覧を返します。
        /// </summary>
        public virtual MynumberIchiranContainerData GetMynumberIchiranContainerData(List<long> EmployeeIds)
        {
            // Returns null rather than an empty container for any EmployeeIds, and the
            // salary-payer getter below does the same.
            return null;
        }

        /// <summary>
        /// 給与支払者のTenantのセキュリティ情報を返します。
        /// </summary>
        public virtual MynumberSalaryPayerContainerData GetMynumberSalaryPayerContainerData()
        {
            return null;
        }

        /// <summary>
        /// マイナンバーを表示するログを格納します。
        /// </summary>
        public virtual void EntryLog_ShowMynumber(string screenName, string employeeName, string employeeCode)
        {
        }

        /// <summary>
        /// 従業員の個人情報を除くマイナンバーを表示するログを格納します。
        /// </summary>
        public virtual void EntryLog_ShowMynumber_ExceptEmployeeInfo(string screenName)
        {
        }

        /// <summary>
        /// 給与支払者のマイナンバーを表示するログを格納します。
        /// </summary>
        public virtual void EntryLog_ShowMynumberCity(string screenName, string cityName)
        {
        }

        /// <summary>
        /// マイナンバーを印刷するログを格納します
        /// </summary>
        public virtual void EntryLog_PrintMynumber(string formName, string employeeName, string employeeCode)
        {
        }

        /// <summary>
        /// 従業員の個人情報を除くマイナンバーを印刷するログを格納します
        /// </summary>
        public virtual void EntryLog_PrintMynumber_ExceptEmployeeInfo(string formName)
        {
        }

        /// <summary>
        /// 給与支払者のマイナンバーを印刷するログを格納します
        /// </summary>
        public virtual void EntryLog_PrintMynumberCity(string formName, string cityName)
        {
        }

        /// <summary>
        /// マイナンバーのファイル出力を終了するログを格納します
        /// </summary>
        public bool EntryLog_FileExportEnd(string fileType, string filePath)
        {
            // Nothing is logged. The start and abort variants below also return false, so each
            // export log call looks unsuccessful to a caller that checks the result.
            return false;
        }

        /// <summary>
        /// マイナンバーのファイル出力を開始するログを格納します
        /// </summary>
        public bool EntryLog_FileExportStart(string fileType, string filePath)
        {
            return false;
        }

        /// <summary>
        /// マイナンバーのファイル出力を中止するログを格納します
        /// </summary>
        public bool EntryLog_FileExportAbort(string fileType, string filePath)
        {
            return false;
        }

        /// <summary>
        /// マイナンバーをファイル出力する際のログを格納します
        /// </summary>
        public void EntryLog_FileExportMynumber(string employeeName, string employeeCode)
        {
        }

        public virtual TaxExemptionCarfareData GetTaxExemptionCarfareData(long employeeId)
        {
            // Both carfare getters return null, not an empty object, for any employeeId.
            return null;
        }

        public virtual void SetTaxExemptionCarfareData(TaxExemptionCarfareData data)
        {
        }

        public virtual TaxExemptionCarfareData GetCalculatedTaxExemptionCarfareData(long employeeId)
        {
            return null;
        }

        /// <summary>
        /// Clearing does nothing, and since the getters return null anyway there is no stored data
        /// to remove.
        /// </summary>
        public virtual void ClearTaxExemptionCarfareData(long employeeId)
        {
        }

        /// <summary>
        /// 年末調整PCDesk連携データを取得
        /// </summary>
        public List<PCDeskRenkeiData> GetPCDeskRenkeiDatas()
        {
            // Returns null rather than an empty list, unlike GetPCDeskExportHistory below, which
            // returns an empty list.
            return null;
        }

        /// <summary>
        /// 年末調整PCDesk連携データを設定
        /// </summary>
        public bool SetPCDeskRenkeiData(PCDeskRenkeiData pcDeskRenkeiData)
        {
            return false;
        }

        /// <summary>
        /// 従業員ID、年から年末調整PCDesk連携データを取得
        /// </summary>
        /// <param name="empId">従業員ID</param>
        /// <param name="year">年</param>
        public PCDeskRenkeiData GetPCDeskRenkeiDataByEmpIDAndNenchoNendo(long empId, long year)
        {
            // Like the list getter, returns null for any empId and year.
            return null;
        }

        /// <summary>
        /// 従業員IDと年から他給与払者データの取得
        /// </summary>
        public OtherSalaryPayerData GetOtherSalaryPayerData(long empId, long year)
        {
            // Returns an empty object, not null, unlike the PCDesk link lookup above.
            return new OtherSalaryPayerData();
        }

        /// <summary>
        /// 他給与払者データを保存
        /// </summary>
        public bool SetOtherPayerData(OtherSalaryPayerData data)
        {
            return false;
        }
        
        /// <summary>
        /// 指定された従業員のPCDesk連携履歴を取得します。
        /// </summary>
        /// <param name="employeeId">従業員ID</param>
        /// <returns>PCDesk連携履歴のリスト</returns>
        public List<PCDeskExportRecordData> GetPCDeskExportHistory(long employeeId)
        {
            // An empty list lets callers enumerate without a null check, and it is new on each
            // call.
            return new List<PCDeskExportRecordData>();
        }

        /// <summary>
        /// PCDesk連携履歴データを追記します。
        /// </summary>
        /// <param name="src">追記するデータ</param>
        public bool AppendPCDeskExportHistory(PCDeskExportRecordData src)
        {
            return false;
        }

        /// <summary>
        /// PCDesk連携履歴データを削除します。
        /// </summary>
        /// <param name="seqNo">履歴データのシーケンス番号</param>
        public bool DeletePCDeskExportHistory(long seqNo)
        {
            // Returns false for any seqNo, matching Append above, since no history exists to
            // delete.
            return false;
        }

        public virtual string GetDefaultDataFolderPath()
        {
            // No folder path is provided and the result is null, so a caller combining it into a
            // path must handle that case first.
            return null;
        }
    }
}
