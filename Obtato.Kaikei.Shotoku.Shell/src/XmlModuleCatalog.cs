/*
 * Module catalog for the composite framework that reads module entries from ModuleCatalog.xml in
 * the application base directory. InnerLoad walks the first /Module/Prism/modules element and
 * turns each module child's attributes and nested dependency names into an AddModule call. It logs
 * a warning when no module was added. GetFileAbsoluteUri turns assembly paths into absolute file
 * URIs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using log4net;

namespace Obtato.Kaikei.Shotoku.Main
{
	/// <summary>
	/// XMLファイルからモジュールを読み込むカタログ
	/// </summary>
	public class XmlModuleCatalog : ModuleCatalog
	{
		private static readonly ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public XmlModuleCatalog() : base() { }

		/// <summary>
		/// カタログファイルパス
		/// </summary>
		private static string CatalogFilePath
		{
			get
			{
				// Resolved against the AppDomain base directory, so it does not depend on the
				// current directory.
				return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModuleCatalog.xml");
			}
		}

		/// <summary>
		/// ファイルを指すURIを取得する。
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		/// <returns>URI</returns>
		private static string GetFileAbsoluteUri(string filePath)
		{
			// An empty host with the file scheme produces a local file URI.
			UriBuilder builder = new UriBuilder();
			builder.Host = string.Empty;
			builder.Scheme = Uri.UriSchemeFile;
			// Path.GetFullPath resolves a relative path against the process's current directory,
			// not the base directory used for the catalog file.
			builder.Path = Path.GetFullPath(filePath);
			return builder.Uri.ToString();
		}

		#region Implementation of ModuleCatalog

		/// <summary>
		/// 初期状態のモジュールをカタログファイルから読み込む。
		/// </summary>
		protected override void InnerLoad()
		{
			bool moduleFound = false;
			XPathDocument xpathDoc =
				new XPathDocument(new StreamReader(CatalogFilePath));
			XPathNodeIterator dsNavigator =
				xpathDoc.CreateNavigator().Select("/Module/Prism/modules");

			// Only the first matching modules element is read.
			if (dsNavigator.MoveNext())
			{
				XPathNodeIterator groupNavigator =
					dsNavigator.Current.SelectChildren("module", "");

				while (groupNavigator.MoveNext())
				{
					// 属性値のみを取得する。
					string moduleName = groupNavigator.Current.GetAttribute("moduleName", "");
					string moduleType = groupNavigator.Current.GetAttribute("moduleType", "");
					string assemblyFile = groupNavigator.Current.GetAttribute("assemblyFile", "");
					// Missing attributes come back as empty strings; an empty assemblyFile passes
					// null instead of a URI.
					string partialFilePath = string.IsNullOrEmpty(assemblyFile) ? null : GetFileAbsoluteUri(assemblyFile);

					InitializationMode initMode;
					// Only an exact, case-sensitive "WhenAvailable" selects that mode; any other
					// value, or none, gives OnDemand.
					if (groupNavigator.Current.GetAttribute("InitializeMode", "") == InitializationMode.WhenAvailable.ToString())
					{
						initMode = InitializationMode.WhenAvailable;
					}
					else
					{
						initMode = InitializationMode.OnDemand;
					}

					List<string> dependencies = new List<string>();

					XPathNodeIterator dependencyNavigator =
						groupNavigator.Current.SelectChildren("dependencies", "");

					// Names from every dependencies child are merged into one list; a dependency
					// without moduleName adds an empty string.
					while (dependencyNavigator.MoveNext())
					{
						XPathNodeIterator dependencyItemNavigator =
							dependencyNavigator.Current.SelectChildren("dependency", "");

						while (dependencyItemNavigator.MoveNext())
						{
							dependencies.Add(dependencyItemNavigator.Current.GetAttribute("moduleName", ""));
						}
					}

					AddModule(moduleName, moduleType, partialFilePath, initMode, dependencies.ToArray());
					moduleFound = true;
				}
			}

			// Reached with moduleFound false when the modules element is absent or has no module
			// children.
			if (!moduleFound)
			{
				log.Warn("ModuleCatalog.xmlにモジュール情報がありません。");
			}
		}
		#endregion
	}
}
