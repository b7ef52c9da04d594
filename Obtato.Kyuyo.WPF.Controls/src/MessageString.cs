using CommonApp.Resources;
using Obtato.Kyuyo.Common.Resources;

namespace Obtato.Kyuyo.WPF.Controls
{
	#region ResourceMessageString
	/// <summary>
	/// Product name constants; PACKAGENAMEPRO and PACKAGENAMELTD are compile-time consts, so
	/// callers in other assemblies would embed the value when they are built.
	/// </summary>
	internal class MessageString
	{
		#region PACKAGENAMEPRO
		/// <summary>
        ///   弥生給与
        ///   Looks up a localized string similar to 弥生給与.
		/// </summary>
		public const string PACKAGENAMEPRO = "弥生給与";
		#endregion

		#region PACKAGENAMELTD
		/// <summary>
        ///   やよいの給与計算
        ///   Looks up a localized string similar to やよいの給与計算.
		/// </summary>
		public const string PACKAGENAMELTD = "やよいの給与計算";
		#endregion
	}
	#endregion
}
