using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Obtato.MessageCenter.Client.Controls.ProductContent
{
    /// <summary>製品メニューの開閉ボタン</summary>
    public class MenuToggleButton : ToggleButton
    {
    }

    /// <summary>サポート問合せ票のボタン</summary>
    public class SupportButton : Button
    {
    }

    /// <summary>オンラインアップデートのボタン</summary>
    public class OnlineUpdateButton : Button
    {
    }

    /// <summary>ツールとマニュアルのボタン</summary>
    public class ManualButton : Button
    {
    }

    /// <summary>一括バックアップツールのボタン</summary>
    public class BackupToolButton : Button
    {
    }
}

namespace Obtato.MessageCenter.Client.Controls.ConfigMenu
{
    /// <summary>設定メニューの開閉ボタン</summary>
    public class ConfigMenuButton : ToggleButton
    {
    }
}
