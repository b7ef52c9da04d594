using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType {
    /// <summary>
    /// ファイル操作の権限区分と、その変換
    /// </summary>
    public static class FilePermissionType {
        /// <summary>
        /// 権限コード。後ろほど強く、強い権限は弱い権限でできる操作を全て含む。
        /// </summary>
        public enum PermissionCode {
            /// <summary>権限なし</summary>
            None = 0,
            /// <summary>閲覧のみ(一覧の表示)</summary>
            Basic = 1,
            /// <summary>読込(開く・ダウンロード)</summary>
            Read = 2,
            /// <summary>作成・更新・名前変更・移動(削除以外)</summary>
            Move = 3,
            /// <summary>削除</summary>
            Delete = 4,
            /// <summary>フルコントロール</summary>
            Full = 5
        }

        /// <summary>
        /// DBの操作権限コード(FULL / NO_DELETE / NO_ACCESS)から権限コードを得る。不明なコードは権限なし。
        /// </summary>
        public static PermissionCode GetPermissionCode(string permissionCode) {
            switch ((permissionCode ?? string.Empty).Trim().ToUpperInvariant()) {
                case "FULL":
                    return PermissionCode.Full;
                case "NO_DELETE":
                    return PermissionCode.Move;
                case "NO_ACCESS":
                    return PermissionCode.Basic;
                default:
                    return PermissionCode.None;
            }
        }

        /// <summary>
        /// 共有の権限(AuthorityType)から、それが許す最も強い権限コードを得る。
        /// </summary>
        public static PermissionCode ConvertPermissionCode(AuthorityType authority) {
            var all = AuthorityType.Read | AuthorityType.Create | AuthorityType.Update | AuthorityType.Rename | AuthorityType.Move | AuthorityType.Delete;
            if ((authority & all) == all) return PermissionCode.Full;
            if (authority.HasFlag(AuthorityType.Delete)) return PermissionCode.Delete;
            if ((authority & (AuthorityType.Create | AuthorityType.Update | AuthorityType.Rename | AuthorityType.Move)) != AuthorityType.None) return PermissionCode.Move;
            if (authority.HasFlag(AuthorityType.Read)) return PermissionCode.Read;
            return PermissionCode.None;
        }

        /// <summary>
        /// 指定の操作(AuthorityType)に必要な権限コードを得る。複数指定時は最も強いもの。
        /// </summary>
        public static PermissionCode GetNeedPermissionCode(AuthorityType authority) {
            if (authority.HasFlag(AuthorityType.Delete)) return PermissionCode.Delete;
            if ((authority & (AuthorityType.Create | AuthorityType.Update | AuthorityType.Rename | AuthorityType.Move)) != AuthorityType.None) return PermissionCode.Move;
            if (authority.HasFlag(AuthorityType.Read)) return PermissionCode.Read;
            return PermissionCode.Basic;
        }
    }
}
