using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType {
    /// <summary>
    /// 共有状態
    /// </summary>
    [Serializable]
    public enum ShareStateType:byte {
        /// <summary>
        /// 通常
        /// </summary>
        None = 0,
        /// <summary>
        /// 共有とみなす
        /// </summary>
        Common = 1
    }
}
