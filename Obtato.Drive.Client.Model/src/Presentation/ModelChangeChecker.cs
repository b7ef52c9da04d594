/*
 * Records copies of the entities behind a set of file models, then reports whether any model was
 * released or changed in the compared fields by throwing InvalidModelException. The constructor or
 * Add takes the copies. CheckChanged or CheckReleased later compares against them, and Clear stops
 * watching.
 */
using System.Collections.Generic;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// Model更新認チェッカ
    /// </summary>
    /// <remarks>
    /// yEόシ操作でViewModelを更新するさい、以下の使い方をしてください
    /// ・ターゲットとなるFileInfoBaseModelリストを、executeの引数にする
    /// ・処理開始時にコンストラクタを呼び出して、チェッカを作Vしておく
    /// ・CheckChangedでチェックする
    /// </remarks>
    public class ModelChangeChecker
    {
        /// <summary>
        /// Each model maps to the entity copy taken when it was first added.
        /// </summary>
        private Dictionary<FileInfoBaseModel, FileInfoBase> _watchList;

        /// <summary>
        /// Model更新チェッカを作Vします。
        /// </summary>
        public ModelChangeChecker(List<FileInfoBaseModel> list)
        {
            _watchList = new Dictionary<FileInfoBaseModel, FileInfoBase>();
            Add(list);
        }

        /// <summary>
        /// Model変更確認。
        /// </summary>
        public void CheckChanged()
        {
            foreach(var model in _watchList.Keys)
            {
                if (model.IsReleased)
                    throw new InvalidModelException();

                // A fresh copy of the current entity is compared against the stored one. For
                // example, renaming "a.txt" to "b.txt" after Add makes this throw.
                FileInfoBase newEntity = model.Entity.Copy();
                FileInfoBase oldEntity = _watchList[model];
                if (IsChanged(newEntity, oldEntity))
                    throw new InvalidModelException();
            }
        }

        /// <summary>
        /// 切断状態か判定する
        /// </summary>
        public void CheckReleased()
        {
            foreach (var model in _watchList.Keys)
            {
                if (model.IsReleased)
                    throw new InvalidModelException();
            }
        }

        private bool IsChanged(FileInfoBase newEntity, FileInfoBase oldEntity)
        {
            // Only share status, parent, name, file date and file user count. Differences in size,
            // version, lock or comment are not reported.
            if (newEntity.CommonStatus != oldEntity.CommonStatus)
                return true;

            if (newEntity.ParentId != oldEntity.ParentId)
                return true;

            if (newEntity.FileName != oldEntity.FileName)
                return true;

            if (newEntity.FileDateTime != oldEntity.FileDateTime)
                return true;

            if (newEntity.FileUserId != oldEntity.FileUserId)
                return true;

            return false;
        }

        /// <summary>
        /// チェック対象Modelを追加します。
        /// </summary>
        public void Add(List<FileInfoBaseModel> list)
        {
            foreach(var model in list)
            {
                // A released model raises InvalidOperationException. Models before it in the same
                // list stay added.
                if (model.IsReleased)
                    throw new System.InvalidOperationException();

                // A model that is already watched keeps its original copy, so adding it again does
                // not reset the baseline.
                if(!_watchList.ContainsKey(model))
                {
                    _watchList.Add(model, model.Entity.Copy());
                }
            }
        }

        /// <summary>
        /// チェック対象Modelを消去します。
        /// </summary>
        public void Clear()
        {
            _watchList.Clear();
        }
    }
}
