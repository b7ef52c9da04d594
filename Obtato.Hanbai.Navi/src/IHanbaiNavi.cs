/*
 * Declares the COM contract under a fixed Guid through which a host creates the navi control and
 * drives it. CreateControl receives the parent handle, grade, menu layout and registry key and
 * returns a handle. The other members address elements by category and control name.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Hanbai.Navi
{
    /// <summary>
    /// 販売Naviコントロールのインターフェース
    /// </summary>
    [Guid("E1564DF0-96B2-4DB6-B9AE-C07FB5646D1E")]
    public interface IHanbaiNavi
    {
        /// <summary>
        /// コントロールのハンドルを取得
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="grade"></param>
        /// <returns></returns>
        IntPtr CreateControl(IntPtr parent, ActivateGradeType grade, MenuKosei menuKosei, bool isOpenData, string regkey, IntPtr mainWnd);
        void SizeChange();
        void CollapseImage(string categoryName, string controlName, bool collapsed);
        void ShowImage(string categoryName, string controlname, bool visible);
        void EnableUpdate(string categoryName, string controlName, bool enable);
        void ChangeMenuKosei(MenuKosei menuKosei);
        void SetNaviFocus();
    }

    /// <summary>
    /// NOGRADE has no counterpart in GradeType.
    /// </summary>
    public enum ActivateGradeType
    {
        STD,
        PRO1U,
        PRO2U,
        PRO5U,
        NW,
        NOGRADE
    }
    
    public enum GradeType
    {
        STD,
        PRO,
        NW
    }

     
    /// <summary>
    /// Can be changed after creation through ChangeMenuKosei.
    /// </summary>
    public enum MenuKosei
    {
        HANBAI_SHIIRE,//販売・仕入(販売を表示せず)
        HANBAI,//販売のみ表示(仕入を表示せず)
        SHIIRE//仕入のみ表示(販売を表示せず)
    }
    
}
