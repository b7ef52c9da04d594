namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public partial class KamokuRecordHandle
	{
		/// <summary>
		/// Takes a copy of the given record, so the handle owns its own block.
		/// </summary>
		public unsafe KamokuRecordHandle(KamokuRecord* pContent)
			: this()
		{
			Module1.Copy(this.pContent, pContent, 160);
		}
	}
}
