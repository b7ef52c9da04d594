/*
 * Writes payment reports as one CSV per submitting municipality. Every record, with no
 * submission-flag filter, is grouped by 提出先市区町村コード into a CsvFile. Records are taken in
 * employee-code order, so rows in each file follow that order. All of a record's Values are copied
 * and then adjusted by ProcessValues. Each group gets its own subfolder under FolderName.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obtato.Kyuyo.DataContract;
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	public abstract class KyuyoShiharaiHokokushoFormatter : EDataFileFormatter
	{
		protected readonly IDictionary<string, CsvFile> csvFiles;

		public KyuyoShiharaiHokokushoFormatter()
		{
			this.csvFiles = new Dictionary<string, CsvFile>();
		}

		protected override void FilterRecords(EDataSource dataSource)
		{
			foreach (EDataRecord record in dataSource.Records.OrderBy(rec => rec.EmployeeModel.Code))
			{
				string municipalityCode = record.提出先市区町村コード;
				CsvFile csvFile;
				// The first record seen for a code supplies the LocalGovInfo used for the folder
				// name, and later records with that code only add rows. For example, codes A,
				// empty and A give two files, and the A file has two rows.
				if (csvFiles.ContainsKey(municipalityCode))
				{
					csvFile = csvFiles[municipalityCode];
				}
				else
				{
					csvFile = new CsvFile(record.LocalGovInfo);
					csvFiles.Add(municipalityCode, csvFile);
				}

				csvFile.Rows.Add(new CsvRow { InputData = record });
			}
		}

		protected override void ExtractFields(EDataFileWriterArgs args)
		{
			foreach (CsvFile csvFile in csvFiles.Values)
			{
				foreach (CsvRow row in csvFile.Rows)
				{
					var outputValues = row.InputData.Values.ToArray();
					ProcessValues(outputValues, args);	// 光ディスク用とe-LTAX用で異なる処理を行う
					row.OutputData = outputValues;
				}
			}
		}

		protected override void OutputCsvFile(string baseFolderPath)
		{
			string folderPath = Path.Combine(baseFolderPath, this.FolderName);
			Directory.CreateDirectory(folderPath);
			foreach (CsvFile csvFile in csvFiles.Values)
			{
				string subFolderPath = Path.Combine(folderPath, csvFile.GenerateFolderName());
				Directory.CreateDirectory(subFolderPath);
				List<string> lines = new List<string>();
				foreach (CsvRow row in csvFile.Rows)
				{
					lines.Add(string.Join(",", row.OutputData));
				}

				string fileContent = string.Join(LineSeparator, lines.ToArray());
				File.WriteAllText(Path.Combine(subFolderPath, this.FileName), fileContent, this.FileEncoding);
			}
		}

		public class CsvFile
		{
			private readonly ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData localGovInfo;

			public IList<CsvRow> Rows { get; private set; }

			public CsvFile(ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData localGovInfo)
			{
				this.localGovInfo = localGovInfo;
				this.Rows = new List<CsvRow>();
			}

			public string GenerateFolderName()
			{
				// Builds "{Code}_{Name}" and replaces characters that are invalid in file names
				// with '_'.
				return EDataStringUtil.ReplaceInvalidFolderNameChar(string.Format("{0}_{1}", this.localGovInfo.Code, this.localGovInfo.Name));
			}
		}
	}
}
