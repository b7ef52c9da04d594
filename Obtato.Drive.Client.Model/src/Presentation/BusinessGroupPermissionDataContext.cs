/*
 * Holds one shared tree built from an API list. SetFromApiResponse replaces Root through the
 * builder, Clear sets it to null, and TopLevelItems shows the root's children.
 */
using System.Collections.Generic;
using System.Linq;

using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Presentation {
    /// <summary>
    /// 選択行（プロジェクト・フォルダ）単位の一覧から構築したツリーを保持するコンテキスト。
    /// </summary>
    public class BusinessGroupPermissionDataContext {

        /// <summary>
        /// There is a single instance, created by the static field, and the private constructor
        /// stops any others.
        /// </summary>
        public static BusinessGroupPermissionDataContext Instance { get { return _Instance; } }

        /// <summary>
        /// 一覧から FileInfoBaseModel ツリーを作成し、Root にセットする。
        /// </summary>
        public void SetFromApiResponse(IList<YDFileInfo> list) {
            // Root becomes null when the list is null, empty or wholly removed.
            Root = BusinessGroupDataListTreeBuilder.Build(list);
        }

        private static readonly BusinessGroupPermissionDataContext _Instance = new BusinessGroupPermissionDataContext();

        private BusinessGroupPermissionDataContext() { }

        private BusinessGroupPermissionRootModel _root;

        /// <summary>構築したツリーのルート。</summary>
        public BusinessGroupPermissionRootModel Root {
            get {
                return _root;
            }
            private set {
                _root = value;
            }
        }

        /// <summary>最上位要素（ルート相当の直下）。</summary>
        public IEnumerable<FileInfoBaseModel> TopLevelItems {
            get {
                // With no tree this gives an empty sequence, so callers can enumerate without a
                // null check.
                return Root?.Children ?? Enumerable.Empty<FileInfoBaseModel>();
            }
        }

        /// <summary>現在のツリーをクリアする。</summary>
        public void Clear() {
            Root = null;
        }
    }
}
