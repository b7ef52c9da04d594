using System;
using System.Collections.Generic;
using System.ServiceModel;
using log4net;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;
using Obtato.Kaikei.Shotoku.ServiceContract;

namespace Obtato.Kaikei.Shotoku.Models.BizService
{
    /// <summary>
    /// ビジネスサービスの開始・終了を行う。The accounting program's plug-in (ShellProxy) opens it
    /// when the program loads: the adapters and logic are registered, and the services are hosted
    /// on named pipes for the income-tax shell, which asks IBizServiceURIService for the address
    /// prefix of this session.
    /// </summary>
    public sealed class BizServiceFacade : IBizServiceFacade
    {
        private static readonly ILog log = Logger.Logger.GetLogger();

        private HostManager hostManager;

        private ServiceHost uriServiceHost;

        /// <summary>
        /// 各サービスのアドレスと契約
        /// </summary>
        private static IDictionary<string, Type> EndPoints()
        {
            var endPoints = new Dictionary<string, Type>
            {
                { ServiceEndpoint.KessanshoServicce_AoiroIppan, typeof(IKessanshoService) },
                { ServiceEndpoint.KessanshoServicce_AoiroNogyo, typeof(IKessanshoService) },
                { ServiceEndpoint.KessanshoServicce_AoiroFudosan, typeof(IKessanshoService) },
                { ServiceEndpoint.KessanshoServicce_AoiroFudosanSub, typeof(IKessanshoService) },
                { ServiceEndpoint.KessanshoServicce_ShiroIppan, typeof(IKessanshoService) },
                { ServiceEndpoint.KessanshoServicce_ShiroFudosan, typeof(IKessanshoService) },
                { ServiceEndpoint.KessanshoServicce_ShiroFudosanSub, typeof(IKessanshoService) },
                { ServiceEndpoint.ShinkokushoBService, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV2, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV3, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV4, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV5, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV6, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV7, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV8, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV9, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV10, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV11, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV12, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV13, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV14, typeof(IShinkokushoBService) },
                { ServiceEndpoint.ShinkokushoBServiceV15, typeof(IShinkokushoBService) },
                { ServiceEndpoint.FudosanShotokuService, typeof(IFudosanShotokuService) },
                { ServiceEndpoint.JigyoshosetteiService, typeof(IJigyoshoSetteiService) },
                { ServiceEndpoint.DataCheckService, typeof(IDataCheckService) },
                { ServiceEndpoint.TsukibetsuKamokuService, typeof(ITsukibetuKamokuService) },
                { ServiceEndpoint.KanjoKamokuService_Ippan, typeof(IKanjoKamokuService) },
                { ServiceEndpoint.KanjoKamokuService_Nogyo, typeof(IKanjoKamokuService) },
                { ServiceEndpoint.KanjoKamokuService_Fudosan, typeof(IKanjoKamokuService) },
                { ServiceEndpoint.KanjoKamokuService_FudosanSub, typeof(IKanjoKamokuService) },
                { ServiceEndpoint.UserLogService, typeof(IUserLogService) },
                { ServiceEndpoint.ShinkokuSetteiService, typeof(IShinkokuSetteiService) },
                { ServiceEndpoint.ShinkokuSetteiServiceV2, typeof(IShinkokuSetteiService_V2_0) },
                { ServiceEndpoint.ShinkokuSetteiServiceV3, typeof(IShinkokuSetteiService_V3_0) },
                { ServiceEndpoint.ShinkokuSetteiServiceV4, typeof(IShinkokuSetteiService_V4_0) },
                { ServiceEndpoint.ShinkokuSetteiServiceV5, typeof(IShinkokuSetteiService_V5_0) },
                { ServiceEndpoint.EtaxSetteiService, typeof(IEtaxSetteiService) },
                { ServiceEndpoint.EtaxStatusService, typeof(IEtaxStatusService) },
                { ServiceEndpoint.HelpService, typeof(IHelpService) },
            };
            return endPoints;
        }

        /// <summary>
        /// アダプタとロジックを登録し、サービスを公開する
        /// </summary>
        public void Open()
        {
            log.Debug("enter");

            ModuleRegister.Regist();
            DatabaseValidator.IsDatabaseOpened = true;

            // Every session has its own addresses; the shell learns the prefix from the URI
            // service, whose address holds only the accounting program's major version.
            string additionalArg = Guid.NewGuid().ToString("N");
            ServiceEndpoint.Initialize(additionalArg);

            this.hostManager = new HostManager(EndPoints());
            this.hostManager.Open();

            this.uriServiceHost = new ServiceHost(new BizServiceURIService(additionalArg));
            this.uriServiceHost.AddServiceEndpoint(typeof(IBizServiceURIService), BindingHelper.GetNetNamedPipeBinding(),
                ServiceEndpoint.BizServiceURIServiceURI + "/" + KaikeiVersionMgr.Major);
            this.uriServiceHost.Open();

            log.Debug("exit");
        }

        /// <summary>
        /// サービスを閉じ、アダプタを解放する
        /// </summary>
        public void Close()
        {
            log.Debug("enter");
            if (this.uriServiceHost != null)
            {
                this.uriServiceHost.Abort();
                this.uriServiceHost = null;
            }
            if (this.hostManager != null)
            {
                this.hostManager.Dispose();
                this.hostManager = null;
            }
            DatabaseValidator.IsDatabaseOpened = false;
            InstanceContainerSingleton.Container.Clear();
            log.Debug("exit");
        }

        /// <summary>
        /// The open adapters and logic are dropped and registered anew (another office or year);
        /// the services stay hosted.
        /// </summary>
        public void Reset()
        {
            log.Debug("called");
            InstanceContainerSingleton.Container.Clear();
            ModuleRegister.Regist();
        }

        public void OnDatabeseOpened()
        {
            DatabaseValidator.IsDatabaseOpened = true;
        }

        public void OnDatabaseClosed()
        {
            DatabaseValidator.IsDatabaseOpened = false;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// 追加の起動引数 (the address prefix of this session's services)
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private sealed class BizServiceURIService : IBizServiceURIService
        {
            private readonly string additionalArg;

            public BizServiceURIService(string additionalArg)
            {
                this.additionalArg = additionalArg;
            }

            public string GetAditonalArgs()
            {
                return this.additionalArg;
            }
        }
    }
}
