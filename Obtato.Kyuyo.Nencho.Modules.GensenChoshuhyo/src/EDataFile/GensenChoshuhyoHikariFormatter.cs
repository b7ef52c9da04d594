/*
 * Writes withholding slips into 源泉徴収票(光ディスク等) encoded as Shift_JIS, and keeps every extracted
 * value unchanged because ProcessValues does nothing.
 */
using System.Text;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	public class GensenChoshuhyoHikariFormatter : GensenChoshuhyoFormatter
	{
		protected override string FolderName { get { return "源泉徴収票(光ディスク等)"; } }
		protected override Encoding FileEncoding { get { return Encoding.GetEncoding("Shift_JIS"); } }

		public GensenChoshuhyoHikariFormatter()
			: base()
		{

		}

		protected override void ProcessValues(string[] values, EDataFileWriterArgs args)
		{
			// do nothing
		}
	}
}
