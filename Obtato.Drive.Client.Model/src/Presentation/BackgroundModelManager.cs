using System.Collections.Generic;
using System.Linq;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// バックグラウンド処理用のモデルを管理する。
    /// 画面のルートの写しを作って処理させ、Endで写しに加えた変更を画面のルートに反映する。
    /// </summary>
    public class BackgroundModelManager
    {
        /// <summary>画面のルート → 写し</summary>
        private readonly Dictionary<RootInfoBaseModel, RootInfoBaseModel> _roots = new Dictionary<RootInfoBaseModel, RootInfoBaseModel>();

        /// <summary>写しのルートを持つドライブモデル</summary>
        public ObtatoDriveModel ObtatoDrive { get; private set; }

        public BackgroundModelManager()
        {
            ObtatoDrive = new ObtatoDriveModel();
        }

        /// <summary>
        /// 画面の全ての(共有・お客様)ルートの写しを作り、写しのドライブモデルに並べる
        /// </summary>
        public ObtatoDriveModel GetBackgroundModel()
        {
            foreach (var root in AppModel.Instance.ObtatoDrive.RootCollection.ToList())
            {
                if ((root is CustomerRootModel || root is CommonRootModel) && !_roots.ContainsKey(root))
                {
                    ObtatoDrive.RootCollection.Add(GetBackgroundModel(root));
                }
            }
            return ObtatoDrive;
        }

        /// <summary>
        /// 画面のモデルに対応する写しのモデルを返す(ルートの写しがなければ作る)。
        /// 写しを作れないルート(ごみ箱など)のモデルはそのまま返す。
        /// </summary>
        public FileInfoBaseModel GetBackgroundModel(FileInfoBaseModel model)
        {
            if (model == null)
            {
                return null;
            }
            var root = model.Root;
            if (root.IsVirtual || !(root is CustomerRootModel || root is CommonRootModel))
            {
                return model;
            }
            RootInfoBaseModel background;
            if (!_roots.TryGetValue(root, out background))
            {
                background = root.BeginBackgroundMode(this);
                _roots[root] = background;
            }
            return model == root ? background : background.FindModel(model.FileId);
        }

        /// <summary>
        /// 画面のルートに対応する写しのルートを返す
        /// </summary>
        public RootInfoBaseModel GetBackgroundModel(RootInfoBaseModel root)
        {
            return (RootInfoBaseModel)GetBackgroundModel((FileInfoBaseModel)root);
        }

        /// <summary>
        /// 画面のモデルの一覧に対応する写しの一覧を返す
        /// </summary>
        public List<FileInfoBaseModel> GetBackgroundModel(IEnumerable<FileInfoBaseModel> models)
        {
            return models.Select(GetBackgroundModel).ToList();
        }

        /// <summary>
        /// バックグラウンドモードを終え、写しへの変更を画面のルートに反映する
        /// </summary>
        public void End()
        {
            var roots = _roots.Keys.ToList();
            _roots.Clear();
            ObtatoDrive.RootCollection.Clear();
            EndRoots(roots, 0);
        }

        /// <summary>
        /// 途中で失敗しても残りのルートのバックグラウンドモードを終える
        /// </summary>
        private static void EndRoots(List<RootInfoBaseModel> roots, int index)
        {
            if (index >= roots.Count)
            {
                return;
            }
            try
            {
                if (roots[index].IsBusy)
                {
                    roots[index].EndBackgroundMode();
                }
            }
            finally
            {
                EndRoots(roots, index + 1);
            }
        }
    }
}
