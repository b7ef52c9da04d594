using System.ServiceModel;
using Obtato.Kyuyo.DataContract;

namespace Nencho.Obtato.Kyuyo.ServiceContract
{
    /// <summary>
    /// 年調が給与本体に公開するサービス契約 (給与データの変更・終了通知、年調画面の表示)。
    /// NullNenchoService stands in while no channel is open.
    /// </summary>
    [ServiceContract]
    public interface INenchoService
    {
        [OperationContract]
        void NotifyOfPayrollDataChanging(UpdateKind updateKind);

        [OperationContract]
        void NotifyOfPayrollDataClosing();

        [OperationContract]
        void OpenSpecificView(long empID, NenchoViewKind viewKind);

        [OperationContract]
        void SetShowSystemFusenWarning(bool isShowSystemFusenWarning);

        [OperationContract]
        bool IsNaviFrameLoaded();
    }
}

namespace Nencho.Ver2016.Obtato.Kyuyo.ServiceContract
{
    /// <summary>
    /// 年調が給与本体に公開するサービス契約 (給与データの変更・終了通知、年調画面の表示)。
    /// NullNenchoService stands in while no channel is open.
    /// </summary>
    [ServiceContract]
    public interface INenchoService
    {
        [OperationContract]
        void NotifyOfPayrollDataChanging(UpdateKind updateKind);

        [OperationContract]
        void NotifyOfPayrollDataClosing();

        [OperationContract]
        void OpenSpecificView(long empID, NenchoViewKind viewKind);

        [OperationContract]
        void SetShowSystemFusenWarning(bool isShowSystemFusenWarning);

        [OperationContract]
        bool IsNaviFrameLoaded();
    }
}

namespace Nencho.Ver2017.Obtato.Kyuyo.ServiceContract
{
    /// <summary>
    /// 年調が給与本体に公開するサービス契約 (給与データの変更・終了通知、年調画面の表示)。
    /// NullNenchoService stands in while no channel is open.
    /// </summary>
    [ServiceContract]
    public interface INenchoService
    {
        [OperationContract]
        void NotifyOfPayrollDataChanging(UpdateKind updateKind);

        [OperationContract]
        void NotifyOfPayrollDataClosing();

        [OperationContract]
        void OpenSpecificView(long empID, NenchoViewKind viewKind);

        [OperationContract]
        void SetShowSystemFusenWarning(bool isShowSystemFusenWarning);

        [OperationContract]
        bool IsNaviFrameLoaded();
    }
}
