/*
 * Two internal enums of explicit numeric codes: MCodeMain runs from 80000 to 80010, and MCodeSub
 * holds sub codes. Start and SucceedEnd alias MCS_Start and MCS_Finish, so they share the values 1
 * and 2, and Enum.ToString on those values may give either name. MCodeSub has no members for 6 to
 * 9.
 */
namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    enum MCodeMain
    {
        MCM_LOGIN = 80000,
        MCM_LOGOUT = 80001,
        MCM_OSHIRASE = 80002,
        MCM_OSHIRASENUI = 80003,
        MCM_MPUSERINFO = 80004,
        MCM_KIDOKU = 80005,
        MCM_SENDOPELOG = 80006,
        Logout = 80007,
        AppModel = 80008,
        GetUinfoMyPortalBiz = 80009,
        CollectorBiz = 80010
    }

    enum MCodeSub
    {
        MCS_Start = 1,
        MCS_Finish = 2,
        MCS_Get = 3,
        MCS_Send = 4,
        MCS_Web = 5,
        MCS_TokenRefresh = 10,
        MCS_ExpireCheck = 11,
        MCS_GetAccessToken = 12,
        MCS_GetLoginInfo = 13,
        MCS_ProgressDoWork = 14,
        MCS_ProgressComp = 15,
        MCS_SendQueue = 16,
        MCS_SendWarn = 17,
        Start = MCS_Start,
        SucceedEnd = MCS_Finish,
        Fail = 18,
        Error = 19,
        Exception = 20,
        Unknown = 21,
        MCS_DATA = 22,
        MCS_UI = 23
    }
}
