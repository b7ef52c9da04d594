/*
 * Writes payment reports into 給与支払報告書(光ディスク等) in Shift_JIS. The fields at index 1 and 6 are
 * blanked only when the withholding-slip output type is ETax; otherwise the values stay as
 * extracted.
 */
using System.Text;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	public class KyuyoShiharaiHokokushoHikariFormatter : KyuyoShiharaiHokokushoFormatter
	{
		protected override string FolderName { get { return "給与支払報告書(光ディスク等)"; } }
		protected override Encoding FileEncoding { get { return Encoding.GetEncoding("Shift_JIS"); } }

		public KyuyoShiharaiHokokushoHikariFormatter()
			: base()
		{

		}

		protected override void ProcessValues(string[] values, EDataFileWriterArgs args)
		{
			if (args.GensenChoshuhyoType == GensenChoshuhyoType.ETax)
			{
				values[1] = 整理番号1BlankValue;
				values[6] = 整理番号2BlankValue;
			}
		}
	}
}
