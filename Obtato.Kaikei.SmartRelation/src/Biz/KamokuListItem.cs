namespace Obtato.Kaikei.SmartRelation.Biz
{
	/// <summary>
	/// 取込で追加する勘定科目。Id は GUID 文字列。
	/// </summary>
	public class KanjoListItem
	{
		public string Id { get; set; }
		public string Name { get; set; }
	}

	/// <summary>
	/// 取込で追加する補助科目。ParentId・ParentName は親勘定科目の GUID 文字列と名称。
	/// </summary>
	public class HojoListItem
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public string ParentId { get; set; }
		public string ParentName { get; set; }
	}
}
