using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType {
    /// <summary>
    /// 例外の種類
    /// </summary>
    [Serializable]
    public enum ExceptionLevelType {
        /// <summary>
        /// 警告
        /// </summary>
        Warning,

        /// <summary>
        /// エラー
        /// </summary>
        Error,
    }
}
