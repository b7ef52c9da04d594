namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// ビューの切替の禁止･許可
    /// </summary>
    public enum ChangeViewControl
    {
        /// <summary>
        /// ビューを切替えさせない
        /// </summary>
        Restrict = 0,
        /// <summary>
        /// ビューの切替を許可
        /// </summary>
        Allow,
    }
    /// <summary>
    /// 表示倍率方法
    /// </summary>
    public enum FitMode
    {
        FitToWidth,
        FitToHeight,
        FitToPage,
    }

    /// <summary>
    /// メインビューが変更になった理由
    /// </summary>
    public enum MainViewChangedReason
    {
        /// <summary>
        /// ツールボタン 操作による
        /// </summary>
        ToolButtonOperation = 0,
        /// <summary>
        /// 戻るボタンの操作
        /// </summary>
        BackButtonOperation,
        /// <summary>
        /// ビューが削除された時
        /// </summary>
        OldViewCollapsed,
        /// <summary>
        /// 会計操作による
        /// </summary>
        KaikeiOperation
    }

    /// <summary>
    /// Numbering starts at 1, so default(OperationLogType) is 0, which is not a named value.
    /// </summary>
    public enum OperationLogType
    {
        Display = 1,
        Print = 2,
        ETax = 3,
        Help = 4,
        MessageA = 5,
        MessageB = 6,
        WebApi = 7,
    }

    /// <summary>
    /// Open is 0, so an unassigned ShowInfoState reads as Open.
    /// </summary>
    public enum ShowInfoState
    {
        Open = 0,
        Close = 1,
        StayOn = 2
    }
    /// <summary>
    /// 表示倍率
    /// </summary>            
    public struct ZoomEventPalam
    {
        /// <summary>
        /// These are struct fields, so each receiver gets a copy. Changes made in a handler do not
        /// reach the sender.
        /// </summary>
        public double Value;
        public bool IsPrint;
    }
}
