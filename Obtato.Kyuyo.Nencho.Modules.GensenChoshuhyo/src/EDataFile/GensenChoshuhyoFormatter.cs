/*
 * Writes withholding slips as a single CSV. Only records whose 源泉徴収票提出有無 is true become rows, in
 * employee-code order. Each row keeps the first EDataFile.源泉徴収票FieldCount values, which subclasses
 * then adjust in ProcessValues. The FolderName subfolder is created in every case, but the file is
 * written only when at least one row exists.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	public abstract class GensenChoshuhyoFormatter : EDataFileFormatter
	{
		protected readonly IList<CsvRow> rows;

		public GensenChoshuhyoFormatter()
		{
			this.rows = new List<CsvRow>();
		}

		protected override void FilterRecords(EDataSource dataSource)
		{
			foreach (EDataRecord record in dataSource.Records.OrderBy(rec => rec.EmployeeModel.Code))
			{
				if (record.源泉徴収票提出有無)
				{
					this.rows.Add(new CsvRow { InputData = record });
				}
			}
		}

		protected override void ExtractFields(EDataFileWriterArgs args)
		{
			foreach (CsvRow row in this.rows)
			{
				// ToArray makes a new array, so ProcessValues can overwrite entries without
				// changing the record's Values list.
				var outputValues = row.InputData.Values.Take(EDataFile.源泉徴収票FieldCount).ToArray();
				ProcessValues(outputValues, args);	// 光ディスク用とe-Tax用で異なる処理を行う
				row.OutputData = outputValues;
			}
		}

		protected override void OutputCsvFile(string baseFolderPath)
		{
			string folderPath = Path.Combine(baseFolderPath, this.FolderName);
			Directory.CreateDirectory(folderPath);
			if (this.rows.Count > 0)
			{
				List<string> lines = new List<string>();
				foreach (CsvRow row in this.rows)
				{
					lines.Add(string.Join(",", row.OutputData));
				}

				string fileContent = string.Join(LineSeparator, lines.ToArray());
				File.WriteAllText(Path.Combine(folderPath, this.FileName), fileContent, this.FileEncoding);
			}
		}
	}
}
