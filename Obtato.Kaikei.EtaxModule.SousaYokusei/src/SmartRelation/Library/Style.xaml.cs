namespace Obtato.Kaikei.SmartRelation.Library
{
    using System.Windows;

    //<summary>
    //Style の相互作用ロジック
    //</summary>
    public partial class Style : ResourceDictionary
    {
    }
}
