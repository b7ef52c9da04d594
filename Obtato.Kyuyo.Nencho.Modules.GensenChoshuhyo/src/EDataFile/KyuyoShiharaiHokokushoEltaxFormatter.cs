/*
 * Writes payment reports into 給与支払報告書(eLTAX) encoded as UTF-8; ProcessValues leaves values alone,
 * so each record's fields are written as extracted.
 */
using System.Text;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	public class KyuyoShiharaiHokokushoEltaxFormatter : KyuyoShiharaiHokokushoFormatter
	{
		protected override string FolderName { get { return "給与支払報告書(eLTAX)"; } }
		protected override Encoding FileEncoding { get { return Encoding.UTF8; } }

		public KyuyoShiharaiHokokushoEltaxFormatter()
			: base()
		{

		}

		protected override void ProcessValues(string[] values, EDataFileWriterArgs args)
		{
			// do nothing
		}
	}
}
