using System;
using System.Runtime.InteropServices;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models {
    /// <summary>
    /// 印刷対象となる従業員データが実装するインタフェースです。
    /// </summary>
    [ComVisible(false)]
    public interface IEmployeeModelForPrint : IModelForPrint {
        /// <summary>
        /// 従業員ID
        /// </summary>
        long Id { get; }
        /// <summary>
        /// 従業員コード
        /// </summary>
        string Code { get; }
        /// <summary>
        /// 性の文字列
        /// </summary>
        string FamilyName { get; }
        /// <summary>
        /// 名の文字列
        /// </summary>
        string PersonalName { get; }
        /// <summary>
        /// 性名かなの文字列
        /// </summary>
        string Ruby { get; }
        /// <summary>
        /// 所属部門名称
        /// </summary>
        string 部門名 { get; }
        /// <summary>
        /// 所属部門名称の全体
        /// </summary>
        string 部門名フル { get; }
        /// <summary>
        /// 現在の就業状況を返す
        /// </summary>
        EmployeeBasicInfoData.就業状況区分 CurrentWorkingStatus { get; }
        /// <summary>
        /// 和暦表示
        /// </summary>
        bool Is和暦表示する { get; }
        /// <summary>
        /// 退職日
        /// </summary>
        DateTime? RetirementDay { get; }
        /// <summary>
        /// 支給形態
        /// </summary>
        EmployeeBasicInfoData.支給形態区分 支給形態 { get; }
        /// <summary>
        /// 締日グループの名称(画面上に見えている文字列)
        /// </summary>
        string 締切日グループ名 { get; }
        /// <summary>
        /// 所属部門ID
        /// </summary>
        long DepartmentId { get; }
        /// <summary>
        /// 締切日ソート順序
        /// </summary>
        long 締切日ソート順序 { get; }
        /// <summary>
        /// 部門ソート重み
        /// </summary>
        int 部門ソート重み { get; }
    }
}
