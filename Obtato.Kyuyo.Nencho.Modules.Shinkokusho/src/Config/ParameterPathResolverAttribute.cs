using System;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.Config
{
    /// <summary>
    /// Which settings path a constructor's string parameter takes.
    /// </summary>
    public enum PathResolverKinds
    {
        /// <summary>
        /// The folder of the print settings (KyuyoPrintSettingHandler.ConfigPath).
        /// </summary>
        PrintConfig,
    }

    /// <summary>
    /// Marks a constructor parameter that receives a settings path. The module's registration hands
    /// the path of this kind in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class ParameterPathResolverAttribute : Attribute
    {
        public ParameterPathResolverAttribute(PathResolverKinds kind)
        {
            this.Kind = kind;
        }

        public PathResolverKinds Kind { get; private set; }
    }
}
