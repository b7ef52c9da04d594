/*
 * Writes withholding slips into 源泉徴収票(e-Tax) in UTF-8, and overwrites the fields at index 1 and 6
 * of each row with 整理番号1BlankValue and 整理番号2BlankValue.
 */
using System.Text;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	public class GensenChoshuhyoEtaxFormatter : GensenChoshuhyoFormatter
	{
		protected override string FolderName { get { return "源泉徴収票(e-Tax)"; } }
		protected override Encoding FileEncoding { get { return Encoding.UTF8; } }

		public GensenChoshuhyoEtaxFormatter()
			: base()
		{

		}

		protected override void ProcessValues(string[] values, EDataFileWriterArgs args)
		{
			values[1] = 整理番号1BlankValue;
			values[6] = 整理番号2BlankValue;
		}
	}
}
