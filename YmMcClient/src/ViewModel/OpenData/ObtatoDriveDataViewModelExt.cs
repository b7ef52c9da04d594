namespace Obtato.MessageCenter.Client.ViewModel.OpenData
{
	/// <summary>
	/// ObtatoDriveDataViewModelの拡張クラス
	/// </summary>
	public static class ObtatoDriveDataViewModelExt
	{
		/// <summary>
		/// 「弥生会計online」連携状態が未連携かどうかを
		/// 取得する（仮データ向け）
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static bool IsNotRelated(this ObtatoDriveDataViewModel m)
		{
			// Each helper compares DataState for one exact value only, so at most one of them is
			// true for a view model. A null receiver throws NullReferenceException when DataState
			// is read.
			return m.DataState == ObtatoDriveDataState.NotRelated;
		}

		/// <summary>
		/// 「弥生会計online」連携状態が
		/// 連携状態かどうかを取得する
		/// （仮データ以外向け）
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static bool IsRelated(this ObtatoDriveDataViewModel m)
		{
			return m.DataState == ObtatoDriveDataState.Related;
		}

		/// <summary>
		/// 「弥生会計online」連携状態が
		/// 状態：会計事務所編集中、
		/// ・最終編集者が自分以外の場合：true
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static bool IsAuditByOther(this ObtatoDriveDataViewModel m)
		{
			// AuditByOther, Audit and AuditByOtherClient are separate states, and no helper here
			// groups them.
			return m.DataState == ObtatoDriveDataState.AuditByOther;
		}

		/// <summary>
		/// 「弥生会計online」連携状態が
		/// 状態：会計事務所編集中、
		/// ・最終編集者が別のユーザーの場合：true
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static bool IsEditedByOther(this ObtatoDriveDataViewModel m)
		{
			return m.DataState == ObtatoDriveDataState.EditedByOther;
		}

		/// <summary>
		/// 「弥生会計online」連携状態が
		/// 状態：会計事務所編集中
		/// ・最終編集者が自分の場合：true
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static bool IsAudit(this ObtatoDriveDataViewModel m)
		{
			return m.DataState == ObtatoDriveDataState.Audit;
		}

		/// <summary>
		/// 「弥生会計online」連携状態が
		/// 状態：会計事務所編集中、
		/// 自分が会計事務所編集者：true
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static bool IsAuditByOtherClient(this ObtatoDriveDataViewModel m)
		{
			return m.DataState == ObtatoDriveDataState.AuditByOtherClient;
		}

		/// <summary>
		/// 「弥生会計online」連携状態が
		/// 状態：得意先編集中、
		/// 最終編集者が自分
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static bool IsEdited(this ObtatoDriveDataViewModel m)
		{
			return m.DataState == ObtatoDriveDataState.Edited;
		}

		/// <summary>
		/// 「弥生会計online」連携状態が
		/// 状態：会計事務所編集中、最終編集者が得意先
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static bool IsEditedByOtherClient(this ObtatoDriveDataViewModel m)
		{
			return m.DataState == ObtatoDriveDataState.EditedByOtherClient;
		}

		/// <summary>
		/// 「弥生会計online」連携状態が
		/// 状態：アップロード中	ユーザーが表示しているビューから
		/// ローカル仮フォルダに連携データを作成し、
		/// サーバーへのアップロードを開始したとき
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static bool IsUpload(this ObtatoDriveDataViewModel m)
		{
			// Only the Upload state counts. Other states are not treated as uploading.
			return m.DataState == ObtatoDriveDataState.Upload;
		}
	}
}
