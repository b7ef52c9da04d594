using System;
using System.Windows.Forms;


using log4net;

using Obtato.CommonApp.Print.Framework;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.Layouter;
using Obtato.CommonApp.Print.canceldlg;

namespace Obtato.CommonApp.Print.rfd
{
    /// <summary>
    /// RFDのinitフィールドの型定義
    /// </summary>
    public enum RFHValueType
    {
        /// <summary>
        /// 初期化なし
        /// </summary>
        rfhNone,
        /// <summary>
        /// 文字列
        /// </summary>
        rfhString,
        /// <summary>
        /// 整数
        /// </summary>
        rfhInteger,
        /// <summary>
        /// true/false
        /// </summary>
        rfhBoolean
    }
    /// <summary>
    /// RFDのinitフィールドの構造体
    /// </summary>
    public struct RFDHeaderInfo
    {
        public String str;
        /// <summary>
        /// Holds a boxed value whose kind is given by type; for rfhNone it carries no initial
        /// value.
        /// </summary>
        public Object val;
        public RFHValueType type;
    };
}
