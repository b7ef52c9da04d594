using System;

namespace Obtato.Drive.Client.Model
{
    /// <summary>
    /// 処理中に対象のモデルが変更・解放された(ModelChangeCheckerが検出する)
    /// </summary>
    [Serializable]
    public class InvalidModelException : Exception
    {
        public InvalidModelException()
            : base("対象のデータが変更されました。")
        {
        }
    }
}
