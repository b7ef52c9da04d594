using System;
using System.Collections.Generic;
using System.ServiceModel;
using Obtato.Kyuyo.DataContract;

namespace Nencho.Obtato.Kyuyo.ServiceContract
{
    /// <summary>
    /// 給与本体が年調に公開するサービス契約。
    /// KyuyoService (給与側の実装)、KyuyoServiceWrapper と NullKyuyoService (年調側) が実装する。
    /// CurrentServiceYear, ShinkokushoView and Initialize are set and called on the hosted
    /// instance in this process (KyuyoHostController); they are not operations of the channel.
    /// </summary>
    [ServiceContract]
    public interface IKyuyoService
    {
        int CurrentServiceYear { get; set; }

        ShinkokushoView ShinkokushoView { get; set; }

        void Initialize();

        [OperationContract]
        CalculateAnnualIncomeResult CalculateAnnualIncome(List<long> employeeIDs);

        [OperationContract]
        void NotifyNenchoModuleOpened();

        [OperationContract]
        void NotifyNenchoModuleClosing();

        [OperationContract]
        void ActivateNenchoModule(IntPtr hwnd);

        [OperationContract]
        void ActivateKyuyoMainUnit();

        [OperationContract]
        OpenViewResult OpenSpecificView(KyuyoViewKind viewKind, bool isAsync);

        [OperationContract]
        ShinkokushoView GetShinkokushoView();

        [OperationContract]
        decimal CalculateNenzeigaku(decimal 差引課税給与所得金額);

        [OperationContract]
        decimal CalculateKyuyoShotokuKojogoKingaku(decimal 課税支給合計金額);

        [OperationContract]
        AdjustTaxResultContainerData AdjustTax(AdjustTaxParamContainerData containerData);

        [OperationContract]
        void ShowWebHelpByHelpID(int helpID);

        [OperationContract]
        void ShowWebHelpByUrl(string url);

        [OperationContract]
        QueryTaxPayAmountResult QueryTaxPayAmount(List<long> employeeIDs);

        [OperationContract]
        CommonMasterContainerData GetCommonMasterContainerData();

        [OperationContract]
        CommonMasterContainerData.CompanyInfoData GetCompanyInfoData();

        [OperationContract]
        void SetCompanyInfoData(CommonMasterContainerData.CompanyInfoData companyInfoData);

        [OperationContract]
        CommonMasterContainerData.ResidentTaxBudgetAccount GetResidentTaxBudgetAccount();

        [OperationContract]
        void SetResidentTaxBudgetAccount(CommonMasterContainerData.ResidentTaxBudgetAccount rtbAccount);

        [OperationContract]
        CommonMasterContainerData.CompanyMyNumberInfoType GetCompanyMyNumberInfo();

        [OperationContract]
        CommonMasterContainerData.DepartmentInfoData GetDepartmentInfoData();

        [OperationContract]
        CommonMasterContainerData.BudgetAccountInfoData GetBudgetAccountInfoData();

        [OperationContract]
        CommonMasterContainerData.SimeGroupInfoData GetSimeGroupInfoData();

        [OperationContract]
        int GetCurrentNenchoYear();

        [OperationContract]
        CommonMasterContainerData.SalaryPaymentRule GetPaymentRuleData();

        [OperationContract]
        void SetCalculationRange(CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 range);

        [OperationContract]
        LabelFilterContainerData GetLabelFilterContainerData();

        [OperationContract]
        LabelFilterContainerData.FilteringConditionData GetFilteringConditionData(long filterID);

        [OperationContract]
        void SetFilteringConditionData(LabelFilterContainerData.FilteringConditionData filterData);

        [OperationContract]
        void RemoveFilteringConditionData(long containerID);

        [OperationContract]
        LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData GetFilteringConditionAttachedItemData(long itemID);

        [OperationContract]
        void SetFilteringConditionAttachedItemData(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData item);

        [OperationContract]
        void RemoveFilteringConditionAttachedItemData(long itemID);

        [OperationContract]
        LabelColorContainerData GetLabelColorContainerData();

        [OperationContract]
        PortalEmployeeListContainerData GetPortalEmployeeListContainerData();

        [OperationContract]
        EmployeeBasicInfoData GetEmployeeBasicInfoData(long empID);

        [OperationContract]
        EmployeeNenchoStatusData GetEmployeeNenchoStatusData(long empID);

        [OperationContract]
        void SetPortalEmployeeContainerData(PortalEmployeeContainerData containerData);

        [OperationContract]
        ShinkokushoCommonMasterContainerData GetShinkokushoCommonMasterContainerData();

        [OperationContract]
        ShinkokushoEmployeeInfoContainerData GetShinkokushoEmployeeInfoContainerData(long empID);

        [OperationContract]
        FuyoKojoShinkokushoContainerData GetFuyoKojoShinkokushoContainerData(long empID);

        [OperationContract]
        FuyoKojoShinkokushoContainerListData GetFuyoKojoShinkokushoContainerListData(List<long> employeeIdList);

        [OperationContract]
        int SetFuyoKojoShinkokushoContainerData(FuyoKojoShinkokushoContainerData containerData, bool forceSave);

        [OperationContract]
        KihaishoState IsKihaishoKojoInput(int year, int empId);

        [OperationContract]
        HokenryoKojoShinkokushoContainerData GetHokenryoKojoShinkokushoContainerData(long empID);

        [OperationContract]
        void SetHokenryoKojoShinkokushoContainerData(HokenryoKojoShinkokushoContainerData containerData);

        [OperationContract]
        KihaishoKojoShinkokushoContainerData GetKihaishoKojoShinkokushoContainerData(long empID);

        [OperationContract]
        void SetKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData);

        [OperationContract]
        KihaishoKojoShinkokushoContainerData CalcKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData);

        [OperationContract]
        JutakuLoanShinkokushoContainerData GetJutakuLoanShinkokushoContainerData(long empID);

        [OperationContract]
        void SetJutakuLoanShinkokushoContainerData(JutakuLoanShinkokushoContainerData containerData);

        [OperationContract]
        ZenshokuInfoContainerData GetZenshokuInfoContainerData(long empID);

        [OperationContract]
        void SetZenshokuInfoContainerData(ZenshokuInfoContainerData containerData);

        [OperationContract]
        GensenChoshuhyoEmployees GetGensenChoshuhyoEmployeesData();

        [OperationContract]
        GensenChoshuhyoContainerData GetGensenChoshuhyoContainerData(List<long> EmployeeIds);

        [OperationContract]
        GensenChoshuhyoInfoData GetGensenChoshuhyoInfoData(long employeeId);

        [OperationContract]
        void SetGensenChoshuhyoContainerData(GensenChoshuhyoContainerData containerData);

        [OperationContract]
        LockStatusContainerData GetLockStatusContainerData(List<long> EmployeeIds);

        [OperationContract]
        AdjustTaxInfoContainerData GetAdjustTaxInfoContainerData();

        [OperationContract]
        ChinginDaichoContainerData GetChinginDaichoContainerData(List<long> employeeIdList);

        [OperationContract]
        NenchoSummaryContainerData GetNenchoSummaryContainerData(List<long> employeeIdList);

        [OperationContract]
        PaymentSummaryContainerData GetPaymentSummaryContainerData(List<long> employeeIdList);

        [OperationContract]
        void SetPaymentSummaryContainerData(PaymentSummaryContainerData summaryContainer);

        [OperationContract]
        KintaiSummaryContainerData GetKintaiSummaryContainerData(List<long> employeeIdList);

        [OperationContract]
        MeisaiKomokuContainerData GetMeisaiKomokuContainerData();

        [OperationContract]
        WithholdingDataContainerData GetWithholdingDataContainerData();

        [OperationContract]
        bool SetWithholdingDataContainerData(WithholdingDataContainerData data);

        [OperationContract]
        KyuyoShiharaiSokatsuhyoContainer GetKyuyoShiharaiSokatsuhyoContainerData(bool includeLittlePay);

        [OperationContract]
        HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type CalculateGensenChoshuhyoGokeihyo();

        [OperationContract]
        HouteiChoshoGokeiHyoContainerData GetHouteiChoshoGokeiHyoContainerData();

        [OperationContract]
        void SetHouteiChoshoGokeiHyoContainerData(HouteiChoshoGokeiHyoContainerData containerData);

        [OperationContract]
        HouteiChoshoGokeiHyoUchiwakeContainerData GetHouteiChoshoGokeiHyoUchiwakeContainerData();

        [OperationContract]
        UserInformationData GetLoginUserInfo();

        [OperationContract]
        byte[] GetIV();

        [OperationContract]
        bool EntriedMynumberExceptSalaryPayer();

        [OperationContract]
        MynumberIchiranContainerData GetMynumberIchiranContainerData(List<long> EmployeeIds);

        [OperationContract]
        MynumberSalaryPayerContainerData GetMynumberSalaryPayerContainerData();

        [OperationContract]
        void EntryLog_ShowMynumber(string screenName, string employeeName, string employeeCode);

        [OperationContract]
        void EntryLog_ShowMynumber_ExceptEmployeeInfo(string screenName);

        [OperationContract]
        void EntryLog_ShowMynumberCity(string screenName, string cityName);

        [OperationContract]
        void EntryLog_PrintMynumber(string formName, string employeeName, string employeeCode);

        [OperationContract]
        void EntryLog_PrintMynumber_ExceptEmployeeInfo(string formName);

        [OperationContract]
        void EntryLog_PrintMynumberCity(string formName, string cityName);

        [OperationContract]
        bool EntryLog_FileExportStart(string fileType, string filePath);

        [OperationContract]
        bool EntryLog_FileExportEnd(string fileType, string filePath);

        [OperationContract]
        bool EntryLog_FileExportAbort(string fileType, string filePath);

        [OperationContract]
        void EntryLog_FileExportMynumber(string employeeName, string employeeCode);

        [OperationContract]
        TaxExemptionCarfareData GetTaxExemptionCarfareData(long employeeId);

        [OperationContract]
        void SetTaxExemptionCarfareData(TaxExemptionCarfareData data);

        [OperationContract]
        TaxExemptionCarfareData GetCalculatedTaxExemptionCarfareData(long employeeId);

        [OperationContract]
        void ClearTaxExemptionCarfareData(long employeeId);

        [OperationContract]
        List<PCDeskRenkeiData> GetPCDeskRenkeiDatas();

        [OperationContract]
        bool SetPCDeskRenkeiData(PCDeskRenkeiData pcDeskRenkeiData);

        [OperationContract]
        PCDeskRenkeiData GetPCDeskRenkeiDataByEmpIDAndNenchoNendo(long empId, long year);

        [OperationContract]
        OtherSalaryPayerData GetOtherSalaryPayerData(long empId, long year);

        [OperationContract]
        bool SetOtherPayerData(OtherSalaryPayerData data);

        [OperationContract]
        List<PCDeskExportRecordData> GetPCDeskExportHistory(long employeeId);

        [OperationContract]
        bool AppendPCDeskExportHistory(PCDeskExportRecordData src);

        [OperationContract]
        bool DeletePCDeskExportHistory(long seqNo);

        [OperationContract]
        string GetDefaultDataFolderPath();
    }
}
