/*
 * Maps each downloadable module to a fixed file under the app-data Archive folder, and downloads
 * it there through the temporary-file base class. IsDownloaded counts a file as present only when
 * its length equals FileSizeByte.
 */
using System;
using System.IO;

namespace Obtato.NorviTor.Downloader
{
	public interface IDownloadableModule
    {
		System.String url { get; set; }

		System.Int64 module_id { get; set; }

		System.String filename { get; set; }

		System.Int64 FileSizeByte { get; set; }

		System.String module_name { get; set; }
    }

	public class ModuleDownloader : TemporaryDownloader
	{
		protected static readonly string ArchiveDir = YmUtil.Toolkit.FilePath.GetObtatoAppDataDir("Archive");

		public ModuleDownloader(IDownloadableModule module)
		{
			Module = module;
		}

		public IDownloadableModule Module { get; protected set; }

		public static bool IsDownloaded(IDownloadableModule module)
		{
			var path = GetDownloadedModulePath(module);
			return File.Exists(path) && new FileInfo(path).Length == module.FileSizeByte;
		}

		public static String GetDownloadedModulePath(IDownloadableModule module)
		{
			// module_id is zero-padded to ten digits, so 42 becomes Module0000000042.
			string directoryName = string.Format("Module{0:D10}", module.module_id);
			string moduleDirectory = Path.Combine(ArchiveDir, directoryName);
			string path = Path.Combine(moduleDirectory, module.filename);
			// The trailing separator stops a sibling folder such as Module00000000420 from passing
			// the prefix test. A filename with .. or a rooted path that resolves outside the
			// module folder makes this method throw.
			string fullDirectory = Path.GetFullPath(moduleDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(path);
			if (!fullPath.StartsWith(fullDirectory, StringComparison.OrdinalIgnoreCase))
			{
				throw new InvalidOperationException("モジュールのファイル名が不正です。");
			}
			return path;
		}

		public bool IsDownloaded()
		{
			return IsDownloaded(Module);
		}

		public void DownloadModuleAsync()
		{
			DownloadModuleAsync(null);
		}

		public void DownloadModuleAsync(object userToken)
		{
			string outputFilePath = GetDownloadedModulePath(Module);
			string directory = Path.GetDirectoryName(outputFilePath);
			if (!Directory.Exists(directory))
			{
				Directory.CreateDirectory(directory);
			}
			// The base class writes to a temp file and moves it to outputFilePath only after a
			// successful download.
			DownloadFileAsync(new Uri(Module.url), outputFilePath, userToken);
		}
	}
}
