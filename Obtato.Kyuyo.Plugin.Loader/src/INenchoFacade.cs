/*
 * Declares the COM-visible facade that the loader hands out for a year. It is bound to an
 * INenchoModule, then started and closed. It is told of data changes through the Notify methods
 * and can be queried for process, host, connection and visibility state. It can also be asked to
 * open or set navigation screens, print views and year-check dialogs.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.Plugin.Loader
{
    /// <summary>
    /// The Guid fixes the COM interface identifier, so renaming it or reordering members would
    /// break COM clients compiled against this layout.
    /// </summary>
    [ComVisible(true)]
    [Guid( "7C1D8667-7BC4-4D2A-A913-60B5C4643C9C" )]
    public interface INenchoFacade
    {
        void SetMyNenchoModule( INenchoModule mod );

        bool StartKyuyoService( int nNenchoYear );

        void StartNenchoProcess();

        bool CloseNenchoModule();

        bool CloseNenchoChannel();

        /// <summary>
        /// Each Notify method takes no arguments, so a call only signals that a category changed
        /// and carries no detail about what changed.
        /// </summary>
        void NotifyOfEmployeeModified();

        void NotifyOfDependantsModified();

        void NotifyOfLocalGovModified();

        void NotifyOfDepartmentModified();

        void NotifyOfCompanyInfoModified();

        void NotifyOfNenchoInfoModified();

        void NotifyOfPaymentRuleModified();

        void NotifyOfPaymentCloseDateModified();

        void NotifyFinanceModified();

        void NotifySocInsModified();

        void NotifyLaborInsModified();

        void NotifyPaytableModified();

        void NotifyProgressModified();

        void NotifyPayvacationModified();

        void NotifyPayitemModified();

        void NotifyWorkdayModified();

        void NotifyUnitpriceModified();

        void NotifyOfMynumberModified();

        void NotifyOfUserModified();

        void NotifyOfPayrollDataClosing();

        bool IsHostOpenning();

        bool IsNenchoProcessRunning();

        bool IsTwoWayConnectionEstablished();

        bool IsNenchoModuleVisible();

        void SetShowSystemFusenWarning();

        void OpenNenchoNavi();

        void OpenNenchoNavi_NenchoJunbi();

        void OpenNenchoNavi_NendoKoshin();

        void OpenNenchoNavi_ConfirmFusen();

        void OpenTaishokuNavi();

        void OpenMynumberIchiranPrint( long mainWindowHandle, int[] empIds, int allEmployeeNum );

        void SetNenchoNavi();

        void SetNenchoNavi_NendoKoshin();

        void SetNenchoNavi_ConfirmFusen();

        void SetTaishokuNavi();

        bool NendoCheck( short action, short yearDisplayCulture, long checkNendo );
                
        bool ShowSystemFusenWarning();

        bool ShowNextYearDialog( long currentNenchoNendo, short yearDisplayCulture );
    }
}
