namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public partial class CodeSetHandle
	{
		/// <summary>
		/// Allocates the 27-byte block (three 9-byte code slots), zeroed.
		/// </summary>
		private static unsafe CodeSet* Alloc()
		{
			return (CodeSet*)Module1.HeapAlloc(Module1.GetProcessHeap(), 8u, 27u);
		}

		/// <summary>
		/// Takes a copy of the given codes, so the handle owns its own block.
		/// </summary>
		public unsafe CodeSetHandle(CodeSet* pContent)
			: this()
		{
			Module1.Copy(this.pContent, pContent, 27);
		}
	}
}
