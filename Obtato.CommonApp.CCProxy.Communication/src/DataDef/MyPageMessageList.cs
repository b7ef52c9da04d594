using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// マイページメッセージリストクラス
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "mypage_messages", ItemName = "mypage_message")]
    public class MyPageMessageList : List<MyPageMessage>
    {
    }
}
