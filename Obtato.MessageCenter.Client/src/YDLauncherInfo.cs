/*
 * Builds a LauncherInfo on a fixed ProductInfoItem with code 9999, no generation and empty text.
 * ProductPath and ManualPath start null, and only this class or its subclasses can set them.
 */
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;

namespace Obtato.MessageCenter.Client
{
  internal class YDLauncherInfo : LauncherInfo
  {
    public YDLauncherInfo() : base(new ProductInfoItem(9999, ObtatoGeneration.None, string.Empty, string.Empty, null, null)) { }

    public override string ProductPath { get; protected set; }

    public override string ManualPath { get; protected set; }
  }
}
