/*
 * Forwards accounting-online operations to plugins that are loaded and called through reflection,
 * giving each plugin a CC path before the call. Each Internal class passes a resource string
 * naming its plugin type to its base, copies its own CCPath onto the plugin's CCPath property
 * through reflection, and then invokes the plugin with a positional argument array and a matching
 * type array. KaikeiOLSaveTemporary and KaikeiOLSynchronize wrap their Internal counterparts
 * across the worker domain. They work out CCPath once in the constructor and copy it onto the
 * Internal instance on every Execute before forwarding the call, so the value passes from wrapper
 * to Internal to plugin in that order.
 */
using System;
using System.ComponentModel.Composition;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.OLDT
{
    /// <summary>
    /// Callers must set CCPath before Execute, because Execute writes whatever value CCPath holds,
    /// null included, onto the plugin.
    /// </summary>
    public class KaikeiOLOpenNotifyInternal : RefelctiveExecuteMEFProxyBase, IKaikeiOLOpenNotifyInternal
    {
        /// <summary>
        /// The resource string names the plugin type; the pluginType and plugin members used in
        /// Execute belong to the base class, not to this class.
        /// </summary>
        public KaikeiOLOpenNotifyInternal()
            : base(Properties.Resources.KaikeiOLOpenNotifyType)
        {

        }

        /// <summary>
        /// CCÉpÉXÇÃéÊìæ/ê›íË
        /// </summary>
        public string CCPath { get; set; }

        /// <summary>
        /// É^Å[ÉQÉbÉgÉÇÉWÉÖÅ[ÉãÇÃé¿çs
        /// </summary>
        /// <param name="parent">êeÉEÉBÉìÉhÉEÉnÉìÉhÉã</param>
        /// <param name="excludeKey">èúãåîªíË</param>
        /// <param name="state">ì‡ïîèÛë‘Ç®ÇÊÇ—ìríöèÛãµÅ@éÊìæÉIÉìÉâÉCÉìâÔåvÇÃåªèÛ</param>
        public void Execute(IntPtr parent, string excludeKey, int state)
        {
            // CCÉpÉXÇÃê›íË
            pluginType.GetProperty("CCPath").SetValue(plugin, this.CCPath);

            // The arguments follow the plugin's parameter order, and parent is boxed as an IntPtr.
            object[] args = { parent, excludeKey, state };
            // Each entry is the declared type of the argument at the same index in args, so
            // adding, removing or reordering a parameter means changing both arrays together.
            Type[] types = { typeof(IntPtr), typeof(string), typeof(int) };

            // The plugin's result is discarded because this method returns void.
            base.Invoke(args, types);
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.OLDT.DataDef
{
    using System.Runtime.Serialization;

    /// <summary>
    /// éÆçÏê¨ÉfÅ[É^ÇÃé¿ëïÅXÉ^ÉCÉãÇåƒÇÒÇ≈âΩÇ≈Ç‡ìKìxÇÃëOÇ…çÏê¨
    /// </summary>
    [DataContract]
    public class KaikeiOLOpen2NotifyResultDC
    {
        /// <summary>
        /// ResultType
        /// </summary>
        [DataMember]
        public int ResultType { get; set; }

        /// <summary>
        /// ResultCode
        /// </summary>
        [DataMember]
        public string ResultCode { get; set; }

        /// <summary>
        /// ResultMessage
        /// </summary>
        [DataMember]
        public string ResultMessage { get; set; }
    }
}


// ÉÇÉWÉÖÅ[Éãë§ÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅ
namespace Obtato.CommonApp.CCProxy.ModuleLoader.OLDT
{
    /// <summary>
    /// If the plugin type has no public CCPath property, GetProperty returns null and the SetValue
    /// call in Execute throws NullReferenceException before the plugin is invoked.
    /// </summary>
    public class KaikeiOLSaveTemporaryInternal : RefelctiveExecuteMEFProxyBase, IKaikeiOLSaveTemporaryInternal
    {
        /// <summary>
        /// CCÉpÉXÇÃéÊìæ/ê›íË
        /// </summary>
        public string CCPath { get; set; }

        public KaikeiOLSaveTemporaryInternal()
            : base(Properties.Resources.KaikeiOLSaveTemporaryType)
        {

        }

        /// <summary>
        /// É^Å[ÉQÉbÉgÉÇÉWÉÖÅ[ÉãÇÃé¿çs
        /// </summary>
        /// <param name="parent">êeÉEÉBÉìÉhÉEÉnÉìÉhÉã</param>
        /// <param name="excludeKey">èúãåîªíË</param>
        /// <param name="onlineDataPath">É^Å[ÉQÉbÉgâÔåvîNìxÉIÉìÉâÉCÉìÉfÅ[É^</param>
        /// <param name="commentLabel">ÉRÉÅÉìÉgÇÃÉâÉxÉã</param>
        /// <returns>Ç±ÇÃÉÅÉ\ÉbÉhÇÃé¿çsÇ™ê¨å˜ÇµÇΩèÍçáÇÕÅAtrue</returns>
        public bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string commentLabel)
        {
            // CCÉpÉXÇÃê›íË
            this.pluginType.GetProperty("CCPath").SetValue(this.plugin, this.CCPath);

            // Same positional pairing with the types array below: four entries each, matched by
            // index.
            object[] args = { parent, excludeKey, onlineDataPath, commentLabel };
            Type[] types = { typeof(IntPtr), typeof(string), typeof(string), typeof(string) };

            // The cast unboxes the plugin's return value, so a null result throws
            // NullReferenceException and a non-bool result throws InvalidCastException.
            return (bool)base.InvokeExecute(args, types);
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.OLDT
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// É^Å[ÉQÉbÉgâÔåvîNìxÉIÉìÉâÉCÉìÉfÅ[É^îjä¸íÜÉtÉ@ÉCÉãÇÃï€ë∂
    /// </summary>
    public class KaikeiOLSaveTemporary : CrossDomainDisposableBase<IKaikeiOLSaveTemporaryInternal, KaikeiOLSaveTemporaryInternal>, IKaikeiOLSaveTemporary
    {
        /// <summary>
        /// Only the constructor uses this field, to find the CC folder and the config file name.
        /// </summary>
        IModulePathManager pathManager;
        /// <summary>
        /// The base class receives the worker domain, its target directories and a check that runs
        /// ProcessValidator.OtherThanCCProcess, and Execute forwards to the base class's instance.
        /// </summary>
        public KaikeiOLSaveTemporary()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {
            pathManager = new ModulePathManager();
            // Only the last extension is removed from the config file name: a CCFolder of X with a
            // CCConfigPath ending in app.exe.config gives X\app.exe. The value is computed once,
            // so later changes to the manager's paths have no effect unless CCPath is assigned
            // again.
            CCPath = System.IO.Path.Combine(pathManager.CCFolder, System.IO.Path.GetFileNameWithoutExtension(pathManager.CCConfigPath));
        }

        /// <summary>
        /// CCÉpÉXÇÃéÊìæ/ê›íË
        /// </summary>
        public string CCPath { get; set; }

        /// <summary>
        /// É^Å[ÉQÉbÉgâÔåvîNìxÉIÉìÉâÉCÉìÉfÅ[É^îjä¸íÜÉtÉ@ÉCÉãÇÃï€ë∂
        /// </summary>
        /// <param name="parent">êeÉEÉBÉìÉhÉEÉnÉìÉhÉã</param>
        /// <param name="excludeKey">èúãåîªíË</param>
        /// <param name="onlineDataPath">É^Å[ÉQÉbÉgâÔåvîNìxÉIÉìÉâÉCÉìÉfÅ[É^</param>
        /// <param name="commentLabel">ÉRÉÅÉìÉgÇÃÉâÉxÉã</param>
        /// <returns>Ç±ÇÃÉÅÉ\ÉbÉhÇÃé¿çsÇ™ê¨å˜ÇµÇΩèÍçáÇÕÅAtrue</returns>
        public bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string commentLabel)
        {
            // CCÉpÉXÇÃê›íË
            this.instance.CCPath = this.CCPath;
            // This call must follow the CCPath assignment above, because the Internal Execute
            // pushes instance.CCPath onto the plugin; without that assignment the plugin would get
            // whatever value the instance last held.
            return instance.Execute(parent, excludeKey, onlineDataPath, commentLabel);
        }
    }
}


// ÉÇÉWÉÖÅ[Éãë§ÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅ
namespace Obtato.CommonApp.CCProxy.ModuleLoader.OLDT
{
    public class KaikeiOLSynchronizeInternal : RefelctiveExecuteMEFProxyBase, IKaikeiOLSynchronizeInternal
    {
        /// <summary>
        /// CCÉpÉXÇÃéÊìæ/ê›íË
        /// </summary>
        public string CCPath { get; set; }

        /// <summary>
        /// The plugin type comes from the KaikeiOLSynchronizeType resource.
        /// </summary>
        public KaikeiOLSynchronizeInternal()
            : base(Properties.Resources.KaikeiOLSynchronizeType)
        {

        }

        /// <summary>
        /// É^Å[ÉQÉbÉgÉÇÉWÉÖÅ[ÉãÇÃé¿çs
        /// </summary>
        /// <param name="parent">êeÉEÉBÉìÉhÉEÉnÉìÉhÉã</param>
        /// <param name="excludeKey">èúãåîªíË</param>
        /// <param name="onlineDataPath">É^Å[ÉQÉbÉgâÔåvîNìxÉIÉìÉâÉCÉìÉfÅ[É^éÊóπÉtÉHÉãÉ_ÉpÉX</param>
        /// <param name="diffDataPath">ç∑ï™ÉfÅ[É^ÇÃéÊóπÉtÉHÉãÉ_ÉpÉX</param>
        /// <param name="carriedDataPath">åÓåvôAìoÇÒèÓïÒÇÃéÊóπÉtÉHÉãÉ_ÉpÉX</param>
        /// <param name="carriedDataLabel">åÓåvôAìoÇÒèÓïÒÇÃÉâÉxÉã</param>
        public bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string diffDataPath, string carriedDataPath, string carriedDataLabel)
        {
            // CCÉpÉXÇÃê›íË
            this.pluginType.GetProperty("CCPath").SetValue(this.plugin, this.CCPath);

            // The six arguments are passed by position: the window handle, the exclusion key,
            // three folder paths and a label.
            object[] args = { parent, excludeKey, onlineDataPath, diffDataPath, carriedDataPath, carriedDataLabel };
            // Each entry must stay index-aligned with args, and all five entries after the first
            // are string.
            Type[] types = { typeof(IntPtr), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };

            // As in the save case, a null or non-bool return from the plugin throws at this cast.
            return (bool)base.InvokeExecute(args, types);
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.OLDT
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// É^Å[ÉQÉbÉgâÔåvîNìxÉIÉìÉâÉCÉìÉfÅ[É^âÒé˚ÉçÉOìoò^ÇÃÉÇÉWÉÖÅ[Éãé¿çs
    /// </summary>
    public class KaikeiOLSynchronize : CrossDomainDisposableBase<IKaikeiOLSynchronizeInternal, KaikeiOLSynchronizeInternal>, IKaikeiOLSynchronize
    {
        IModulePathManager pathManager;
        public KaikeiOLSynchronize()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {
            pathManager = new ModulePathManager();
            // Worked the same way as in KaikeiOLSaveTemporary: the CC folder joined with the
            // config file name stripped of its last extension.
            CCPath = System.IO.Path.Combine(pathManager.CCFolder, System.IO.Path.GetFileNameWithoutExtension(pathManager.CCConfigPath));
        }

        /// <summary>
        /// CCÉpÉXÇÃéÊìæ/ê›íË
        /// </summary>
        public string CCPath { get; set; }

        /// <summary>
        /// É^Å[ÉQÉbÉgâÔåvîNìxÉIÉìÉâÉCÉìÉfÅ[É^âÒé˚ÉçÉOìoò^ÇÃÉÇÉWÉÖÅ[Éãé¿çs
        /// </summary>
        /// <param name="parent">êeÉEÉBÉìÉhÉEÉnÉìÉhÉã</param>
        /// <param name="excludeKey">èúãåîªíË</param>
        /// <param name="onlineDataPath">É^Å[ÉQÉbÉgâÔåvîNìxÉIÉìÉâÉCÉìÉfÅ[É^éÊóπÉtÉHÉãÉ_ÉpÉX</param>
        /// <param name="diffDataPath">ç∑ï™ÉfÅ[É^ÇÃéÊóπÉtÉHÉãÉ_ÉpÉX</param>
        /// <param name="carriedDataPath">åÓåvôAìoÇÒèÓïÒÇÃéÊóπÉtÉHÉãÉ_ÉpÉX</param>
        /// <param name="carriedDataLabel">åÓåvôAìoÇÒèÓïÒÇÃÉâÉxÉã</param>
        public bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string diffDataPath, string carriedDataPath, string carriedDataLabel)
        {
            // CCÉpÉXÇÃê›íË
            this.instance.CCPath = this.CCPath;

            // The CCPath copy just above must come first, so the plugin receives this wrapper's
            // path and not a stale one.
            return instance.Execute(parent, excludeKey, onlineDataPath, diffDataPath, carriedDataPath, carriedDataLabel);
        }
    }
}
