/*
 * Produces the e-filing output folder. OutputCsvFiles clears a new logger and builds an
 * EDataSource whose Create loads and maps all employee records. It then picks formatters from the
 * two requested output types and creates a fresh base folder under OutputFolderPath. Each
 * formatter in turn gets the same data source, args and folder. The completion message and the log
 * file are written last, into that base folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	public class EDataFileWriter
	{
		public const string BaseFolderName = "サンプル給与(電子申告用ファイル)";

		public void OutputCsvFiles(IUnityContainer container, EDataFileWriterArgs args)
		{
			EDataLogger logger = new EDataLogger();
			logger.Initialize();
			EDataSource dataSource = new EDataSource(container);
			dataSource.Create(args, logger);
			EDataFileFormatter[] formatters = GetFileFormatters(args);
			string baseFolderPath = CreateBaseFolder(args.OutputFolderPath);
			foreach (EDataFileFormatter formatter in formatters)
			{
				formatter.Format(dataSource, args, baseFolderPath);
			}

			logger.AddMessage(EDataLogger.LogFormat1);
			logger.OutputFile(baseFolderPath);
		}

		private EDataFileFormatter[] GetFileFormatters(EDataFileWriterArgs args)
		{
			var formatters = new List<EDataFileFormatter>();
			// At most one formatter is added per document, and the withholding-slip one comes
			// first; a type value that matches neither branch adds none for that document.
			if (args.GensenChoshuhyoType == GensenChoshuhyoType.HilariDisk)
			{
				formatters.Add(new GensenChoshuhyoHikariFormatter());
			}
			else if (args.GensenChoshuhyoType == GensenChoshuhyoType.ETax)
			{
				formatters.Add(new GensenChoshuhyoEtaxFormatter());
			}

			if (args.KyuyoShiharaiHokokushoType == KyuyoShiharaiHokokushoType.HikariDisk)
			{
				formatters.Add(new KyuyoShiharaiHokokushoHikariFormatter());
			}
			else if (args.KyuyoShiharaiHokokushoType == KyuyoShiharaiHokokushoType.ELTAX)
			{
				formatters.Add(new KyuyoShiharaiHokokushoEltaxFormatter());
			}

			return formatters.ToArray();
		}

		private string CreateBaseFolder(string outputPath)
		{
			int cnt = 1;
			string baseFolderPath = Path.Combine(outputPath, BaseFolderName);
			// If the base name is taken, ++cnt makes the first retry 「…2」, then 「…3」, and so on
			// until a free name is found.
			while (Directory.Exists(baseFolderPath))
			{
				string nextFolderName = string.Format("{0}{1}", BaseFolderName, ++cnt);
				baseFolderPath = Path.Combine(outputPath, nextFolderName);
			}

			Directory.CreateDirectory(baseFolderPath);
			return baseFolderPath;
		}
	}
}
