using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType {
    /// <summary>
    /// ロック状態
    /// </summary>
    [Serializable]
    public enum LockStateType:byte {
        /// <summary>
        /// 通常
        /// </summary>
        None = 0,
        /// <summary>
        /// ロック状態
        /// </summary>
        Locked = 1
    }
}
