namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public partial class KamokuGroupHandle
	{
		/// <summary>
		/// Allocates the 5-byte group block, zeroed.
		/// </summary>
		private static unsafe KamokuGroup* Alloc()
		{
			return (KamokuGroup*)Module1.HeapAlloc(Module1.GetProcessHeap(), 8u, 5u);
		}

		/// <summary>
		/// Takes a copy of the given group, so the handle owns its own block.
		/// </summary>
		public unsafe KamokuGroupHandle(KamokuGroup* pContent)
			: this()
		{
			Module1.Copy(this.pContent, pContent, 5);
		}
	}
}
