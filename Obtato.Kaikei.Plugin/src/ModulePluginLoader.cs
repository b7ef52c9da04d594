/*
 * Loads extension-module plugins listed in an XML catalog through MEF and hands them out across
 * AppDomain boundaries. ModulePluginLoader reads plugin and application assembly names and Type
 * names from the catalog with XPath. On first use it builds a CompositionContainer from the
 * assemblies that load, and it filters exports by matching their metadata type full names against
 * the type names a caller's XPath selects. Public getters run their work through
 * ExceptionWrapper.Execute and wrap exports in proxy objects. ModuleEnvironment keeps a per-domain
 * module cache stored as AppDomain data under "ModuleEnvironment", and ModuleEnvironmentProxy is a
 * shared MEF export that reads that slot on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.XPath;
using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Plugin.Proxy;

// このクラスオブジェクトは、MarshalByRefObjectからの派生なので、
// 自分自身のドメインで生成され、データをやりとりするときにだけ
// クロスドメインコールが発生する。
// ただし、IPluginLoaderインターフェース経由で受け取ったインスタンス(例えば`LoaderDispatcher`プロパティ)は、
// この限りではなく、IPluginLoaderで参照しているドメインでマーシャリングされる場合がある。
// インターフェースとしてIPluginLoaderを継承するのは、IPluginLoaderを参照している側がクロスドメイン呼び出ししないようにするための措置。
// 拡張モジュール情報XMLに記述されている情報から、リフレクションにより拡張モジュールをロードし、DIする。
namespace Obtato.Kaikei.Plugin
{
	public class ModulePluginLoader : MarshalByRefObject, IPluginLoader, IDisposable
	{
		internal static readonly log4net.ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        // `/Module/Plugins/Assembly`要素の属性を対象とする式
        internal static readonly XPathExpression xpathPluginAssembly = XPathExpression.Compile("/Module/Plugins/Assembly/@name");
        // `/Module/Application/Assembly`要素の属性を対象とする式
        internal static readonly XPathExpression xpathApplicationFiles = XPathExpression.Compile("/Module/Application/Assembly/@name");


		internal readonly int _nendo;                // 年度
		private readonly XPathNavigator _navigator;	// 拡張モジュール情報XMLのナビゲータ
		private readonly Lazy<CompositionContainer> _container;	// MEFのコンテナ遅延ロード変数
        private bool _containerCreated = false;                 // CompositionContainerが作成されたかのフラグ

		// 第1引数 moduleCatalog: 拡張モジュール情報XML(テキストデータまたはStreamReader)
		// 第2引数 nendo: 会計年度
		// 第3引数 moduleDirectoryPath: 拡張モジュールのディレクトリパス(絶対パス)
		public ModulePluginLoader(TextReader moduleCatalog, int nendo, string moduleDirectoryPath) 
			:this(new XPathDocument(moduleCatalog), nendo, moduleDirectoryPath)
		{
		}

        // ファイルログ出力用のファイル名       
        private string _etaxErrorLogFile = string.Empty;

		// 第1引数 moduleCatalog: 拡張モジュール情報XML
		// 第2引数 nendo: 会計年度
		// 第3引数 moduleDirectoryPath: 拡張モジュールのディレクトリパス(絶対パス)
		public ModulePluginLoader(IXPathNavigable moduleCatalog, int nendo, string moduleDirectoryPath) 
		{
			_nendo = nendo; 
			_navigator = moduleCatalog.CreateNavigator();

            // The factory runs on the first read of _container.Value. It builds one
            // AssemblyCatalog per distinct plugin assembly name. An assembly that fails to load is
            // logged and left out, so one bad catalog entry does not stop the other plugins from
            // being composed.
            _container = new Lazy<CompositionContainer>(() =>
            {
                // Set inside the factory so that Dispose can tell whether the container exists.
                // Reading _container.Value in Dispose without this check would build the container
                // only to dispose it.
                _containerCreated = true;
                return new CompositionContainer(
                    new AggregateCatalog(
                        from name in PluginAssemblyNames

                        // アセンブリのロードを試行し、成功したらアセンブリカタログを返し、
                        // 失敗したら、nullを返す。
                        let assembly = ((Func<AssemblyCatalog>)(() =>
                        {
                            try
                            {
                                // The name is parsed into an AssemblyName and resolved by the
                                // runtime's normal probing, which uses ApplicationBase and
                                // PrivateBinPath. That is why both values are logged on failure.
                                return new AssemblyCatalog(Assembly.Load(new AssemblyName(name)));
                            }
                            catch
                            {
                                // アセンブリのロードに失敗した場合は、nullを返す。
                                var setup = AppDomain.CurrentDomain.SetupInformation;
                                log.ErrorFormat("アセンブリ{0}のロードに失敗しました。AppBase={1}, PrivateBinPath={2}",
                                                name, setup.ApplicationBase, setup.PrivateBinPath);
                                return null;
                            }
                        }))()

                        // ロードに失敗し、nullを返したものは取り除く。
                        where assembly != null
                        select assembly)
                    );
            });

		}

        /// <summary>
        /// The finalizer passes false, so it only marks the object disposed and never touches the
        /// container.
        /// </summary>
        ~ModulePluginLoader()
        {
            Dispose(false);
        }

        // `/Module/Plugins/Assembly`要素の属性値からプラグインアセンブリの名称を走査する。
        internal IEnumerable<string> PluginAssemblyNames
        {
            get
            {
                // Distinct removes repeated strings, so an assembly listed twice yields only one
                // catalog.
                return this.PluginAssemblyNamesImpl().Distinct();
            }
        }

        // PluginAssemblyNamesの実装
        private IEnumerable<string> PluginAssemblyNamesImpl()
        {
            // プラグインアセンブリに自分自身のアセンブリを追加・・・プラグイン内のExport属性付きのクラスがこのアセンブリに内包された
            // プロパティを使用している場合があるため。
            var thisAssemblyName = Path.GetFileName(typeof(ModulePluginLoader).Assembly.FullName);
            // The loader's own assembly is yielded first, so exports defined beside this class are
            // always part of the container.
            yield return thisAssemblyName;

            var iter = _navigator.Select(xpathPluginAssembly);

            while (iter.MoveNext())
            {
                yield return new AssemblyName(iter.Current.Value).Name;
            }
        }

        /// <summary>
        /// Yields the simple names of Application assemblies in catalog order. Unlike
        /// PluginAssemblyNames, it does not remove duplicates.
        /// </summary>
        internal IEnumerable<string> GetPluginApplicationFilesImpl()
        {
            var iter = _navigator.Select(xpathApplicationFiles);

            while (iter.MoveNext())
            {
                yield return new AssemblyName(iter.Current.Value).Name;
            }
        }

        // `/Module/Plugins/Assembly/Type`要素の属性から、指定したxpathを満たすタイプ名を走査する。
        // xpath: 属性を指定するXPath式。
        //        例えば、あるプラグインアセンブリから指定した名前を持つタイプを探索したい場合、"@name='ログイン'"という
        //        XPath式を指定する。
        // xpathに指定した式を満たす場合、名前空間を含む階層構造のタイプ名を走査する。
        internal IEnumerable<string> SelectPluginTypeNames(string xpath)
        {
            // An empty string is rejected with the same ArgumentNullException as null. The check
            // runs at call time, while the scan itself is deferred until enumeration.
            if(string.IsNullOrEmpty(xpath)) throw new ArgumentNullException("xpath");
            return SelectPluginTypeNamesImpl(xpath).Distinct();
        }

        private IEnumerable<string> SelectPluginTypeNamesImpl(string xpath)
        {
            // The expression is evaluated from the navigator at the catalog root. Each node it
            // selects then has its Type descendants scanned.
            var iter = _navigator.Select(xpath);    // Assembly要素を操作するナビゲータ

            while (iter.MoveNext())
            {
                // Matches Type elements with no namespace at any depth below the selected node,
                // excluding the node itself.
                var typeIter = iter.Current.SelectDescendants("Type", "", false);    // Type要素を操作するナビゲータ

                while(typeIter.MoveNext())
                {
                    // GetAttribute returns an empty string when a Type element has no name
                    // attribute, so such entries yield "".
                    yield return typeIter.Current.GetAttribute("name", "");
                }
            }
        }

		// 指定プラグインのロード
		//     第1引数 xpath: プラグインの型名を探索するXPath式(nullまたは空の場合、指定したタイプのプラグインすべて)
		internal IEnumerable<Lazy<TPlugin>> SelectPlugins<TPlugin>(string xpath)
		{
			// With no filter, every export of TPlugin is returned and no metadata view is needed.
			if(string.IsNullOrEmpty(xpath)) return _container.Value.GetExports<TPlugin>();

			var typenames = this.SelectPluginTypeNames(xpath);

			var plugins = _container.Value.GetExports<TPlugin, IPluginMetadata>();

			// This is an inner join on the full type name. Exports whose metadata type is not
			// named in the catalog selection are dropped. Because the type names are already
			// distinct, each export appears at most once.
			return plugins.Join(typenames,
								plugin => plugin.Metadata.Type.FullName,
								typename => typename,
								(plugin, typename) => plugin);
		}

		// アセンブリロードのためのパス一覧。
		private IEnumerable<string> AssemblyLoadPath
		{
			// Yields ApplicationBase first and then each PrivateBinPath entry resolved against it.
			// An empty entry, as in "a;;b", combines back to ApplicationBase itself.
			get
			{
				var domain = AppDomain.CurrentDomain;
				var setup = domain.SetupInformation;
				var appBase = setup.ApplicationBase;

				yield return appBase;

				var paths = setup.PrivateBinPath.Split(';');

				foreach(var path in paths)
				{
					yield return Path.Combine(appBase, path);
				}
			}
		}

        // アプリケーションファイル名一覧取得
        public IEnumerable GetPluginApplicationFiles()
        {
            #region ボディ
            Func<IEnumerable<string>> body = () =>
            {
                // Tries every combination of file, load directory and suffix, and keeps each path
                // that exists. For file "Foo" and directories appBase and appBase\bin, it checks
                // appBase\Foo.dll, appBase\Foo.exe, appBase\Foo, and then the same three names
                // under bin. Every existing match is returned.
                return
                    from file in GetPluginApplicationFilesImpl()
                    from filename in (
                        from dir in AssemblyLoadPath
                        select Path.Combine(dir, file)
                    )
                    from name in (
                        new[] { ".dll", ".exe", "" }.Select(ext => filename + ext)
                    )
                    where File.Exists(name)
                    select name;
            };
            #endregion

            return ExceptionWrapper.Execute(body);
        }

        // イベントディスパッチャーロード
        public ILoaderDispatcher LoaderDispatcher
        {
            get
            {
                Func<ILoaderDispatcher> body = () =>
                {
                    // The first read creates the container. First throws InvalidOperationException
                    // when no ILoaderDispatcher is exported; when several exist, the first one the
                    // container returns is used.
                    return (from lp in _container.Value.GetExports<ILoaderDispatcher>()
                            select lp.Value).First();
                };

                return ExceptionWrapper.Execute(body);
            }
        }
        public IJigyoshoDataEventDispatcher JigyoshoDataEventDispatcher
        {
            get
            {
                Func<IJigyoshoDataEventDispatcher> body = () =>
                {
                    // Same lookup rule as LoaderDispatcher: no export throws, and with several the
                    // first is used.
                    return (from lp in _container.Value.GetExports<IJigyoshoDataEventDispatcher>()
                            select lp.Value).First();
                };

                return ExceptionWrapper.Execute(body);
            }
        }

        // e-Tax出力プラグイン取得
        public IEnumerable SelectEtaxOutputPlugins(string xpath)
        {
            #region ボディ
            Func<IEnumerable<EtaxOutputProxy>> body = () =>
            {
                // The query is deferred. Each proxy is built during enumeration and reads
                // _etaxErrorLogFile at that moment, so SetEtaxErrorLogFile must be called before
                // the result is enumerated for the path to apply.
                return from lp in SelectPlugins<IEtaxOutput>(xpath)
                       select new EtaxOutputProxy(lp, _etaxErrorLogFile);
            };
            #endregion

            return ExceptionWrapper.Execute(body);
        }

        // メイン画面拡張プラグイン取得
        public IEnumerable SelectFrameWindowPlugins(string xpath)
        {
            #region ボディ
            Func<IEnumerable<FrameWindowProxy>> body = () =>
            {
                // GetExport requires exactly one FrameWindowFactories export and throws when there
                // are none or several.
                Lazy<FrameWindowFactories> wrappedFactories = _container.Value.GetExport<FrameWindowFactories>();

                if (string.IsNullOrEmpty(xpath)) return wrappedFactories.Value.Factories.Values;

                var typenames = SelectPluginTypeNames(xpath);
                // Factories is keyed by type. A factory is returned only when its key's FullName
                // is among the selected type names.
                return wrappedFactories.Value.Factories.Join(
                                    typenames,
                                    factory => factory.Key.FullName,
                                    typename => typename,
                                    (factory, typename) => factory.Value);
            };
            #endregion

            return ExceptionWrapper.Execute(body);
        }

        // e-Taxファイルログ出力用ファイルパス設定
        public void SetEtaxErrorLogFile(string szFilePath)
        {
            // The path is stored as given, without any check. Until this is called, proxies
            // receive an empty string.
            _etaxErrorLogFile = szFilePath;
        }

        // 達人JR(法定調書)プラグイン取得
        public IEnumerable GetTatsujinJrOutputPlugins()
        {
            #region ボディ
            Func<IEnumerable<TatsujinJrOutputProxy>> body = () =>
            {
                // A null XPath makes SelectPlugins return every ITatsujinJrOutput export.
                return from lp in SelectPlugins<ITatsujinJrOutput>(null)
                       select new TatsujinJrOutputProxy(lp);
            };
            #endregion

            return ExceptionWrapper.Execute(body);
        }

        // SaaSプラグイン取得
        public IEnumerable GetSaaSPlugins()
        {
            #region ボディ
            Func<IEnumerable<SaaSProxy>> body = () =>
            {
                // A null XPath returns every ISaaS export, each wrapped in a SaaSProxy.
                return from lp in SelectPlugins<ISaaS>(null)
                       select new SaaSProxy(lp);
            };
            #endregion

            return ExceptionWrapper.Execute(body);
        }

        #region IDisposable implementation

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// _disposed makes repeated calls harmless. GC.SuppressFinalize runs only on an explicit
        /// Dispose, after the managed work is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Dispose Managed Resources
                    if (this._containerCreated)
                    {
                        // Any exception from disposing the container is discarded, so _disposed is
                        // still set and Dispose does not throw.
                        try 
                        {
                            this._container.Value.Dispose();
                        }
                        catch 
                        {
                        }
                    }

                    GC.SuppressFinalize(this);
                }
                _disposed = true;
            }
        }

        private bool _disposed = false;

        #endregion

        #region override MarshalByRefObject

        public override object InitializeLifetimeService()
        {
            // A null lease keeps the remoted object alive for the life of its domain instead of
            // expiring after the default remoting lease.
            return null;    // 無限にこのオブジェクトのリソースを保持
        }

        #endregion
    }

	/// <summary>
	/// Shared creation means one instance per container, and it is exported as IModuleEnvironment.
	/// </summary>
	[Export(typeof(IModuleEnvironment))]
	[PartCreationPolicy(CreationPolicy.Shared)]
	public class ModuleEnvironmentProxy : MarshalByRefObject, IModuleEnvironment
	{
		public IEnumerable<Contract.IModule> Modules
		{
			get
			{
				var domain = AppDomain.CurrentDomain;
				// Each call reads the slot again, so the proxy always forwards to whatever
				// environment is currently stored in this domain.
				var instance = (IModuleEnvironment)domain.GetData("ModuleEnvironment");
				return instance.Modules;
			}
		}

		public AppDomain DefaultDomain
		{
			get
			{
				var domain = AppDomain.CurrentDomain;
				var instance = (IModuleEnvironment)domain.GetData("ModuleEnvironment");
				return instance.DefaultDomain;
			}
		}

        public override object InitializeLifetimeService()
        {
            return null;        // インスタンスは無限にリモートで利用可能
        }
	}

	/// <summary>
	/// Holds the module cache for one AppDomain together with a reference to the default domain.
	/// Instance stores it in AppDomain data.
	/// </summary>
	public class ModuleEnvironment : MarshalByRefObject, IModuleEnvironment
	{
		// DefaultDomain
		private AppDomain _defaultDomain;

		// モジュールのキャッシュ
		private ICollection<IModule> _cache = new ModuleCache();
		
		public ModuleEnvironment(AppDomain defaultDomain)
		{
			if(defaultDomain == null)
			{
				throw new ArgumentNullException("defaultDomain");
			}
			// A non-default domain is only logged as a warning and is still accepted.
			if(!defaultDomain.IsDefaultAppDomain())
			{
				log.WarnFormat("defaultDomainに指定されたドメインはデフォルトドメインではありません。[Id={0},Name={1}]", defaultDomain.Id, defaultDomain.FriendlyName);
			}

			_defaultDomain = defaultDomain;
		}
		
		internal ICollection<IModule> Cache
		{
			get
			{
				return _cache;
			}
		}

		internal static ModuleEnvironment Instance
		{
			get
			{
				// Get-or-create per domain: the first call in a domain constructs the environment
				// and stores it, and later calls return that same object.
				Func<ModuleEnvironment> body =
					() => 
					{
						var domain = AppDomain.CurrentDomain;
						var instance = (ModuleEnvironment)domain.GetData("ModuleEnvironment");

						if(instance == null)
						{
							if(!domain.IsDefaultAppDomain())
							{
								log.WarnFormat("PluginLoaderが作成していないAppDomain[Id={0},Name={1}]からの呼び出しが行われました。", domain.Id, domain.FriendlyName);
							}

							instance = new ModuleEnvironment(domain);
							// Storing the object under "ModuleEnvironment" is what later Instance
							// calls and ModuleEnvironmentProxy look up.
							domain.SetData("ModuleEnvironment", instance);
						}

						return instance;
					};
				return ExceptionWrapper.Execute(body);
			}
		}

        // ライフタイムサービスのオーバーライド
        public override object InitializeLifetimeService()
        {
            return null;        // インスタンスは無限にリモートで利用可能
        }

		public IEnumerable<Contract.IModule> Modules
		{
			get
			{
				// Each cached module is copied into a serializable Module, so callers in other
				// domains receive values rather than references into the cache.
				Func<IModule, Contract.IModule> convert = (src) => new Module(src);
				var result = 
					from c in _cache
					select convert(c);

				// ToArray takes the snapshot now, so later changes to the cache do not show in a
				// result already returned.
				return result.ToArray();
			}
		}

		public AppDomain DefaultDomain
		{
			get
			{
				return _defaultDomain;
			}
		}

		internal static readonly log4net.ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

		[Serializable()]
		private class Module : Contract.IModule, IModuleName, IComparable<IModuleName>
		{
		    public Module(IModule src)
		    {
		        this.CompliantKaikeiVersion = src.CompliantKaikeiVersion;
		        this.AppDomain = src.AppDomain;
		        this.FullName = src.FullName;
		        this.BaseName = src.BaseName;
		        this.NendoName = src.NendoName;
		        this.Nendo = src.Nendo;
		    }

		    /// <summary>
		    /// 会計ソフトのバージョン番号
		    /// </summary>
		    public int      CompliantKaikeiVersion	{ get; set; }

		    /// <summary>
		    /// AppDomain
		    /// </summary>
		    public AppDomain AppDomain              { get; set; }
		    /// <summary>
		    /// 拡張モジュールのフルネーム
		    /// </summary>
		    public string   FullName				{ get; set; }
		    /// <summary>
		    /// 拡張モジュールのファイル名
		    /// </summary>
		    public string   BaseName				{ get; set; }
		    /// <summary>
		    /// 拡張モジュールの対象年度の名前
		    /// </summary>
		    public string   NendoName				{ get; set; }
		    /// <summary>
		    /// 拡張モジュールの対象年度
		    /// </summary>
		    public int      Nendo					{ get; set; }

		    /// <summary>
		    /// IComparable実装。
		    /// </summary>
		    public int CompareTo(IModuleName other)
		    {
		        // Orders modules by FullName with string.CompareTo, which is culture-sensitive.
		        return this.FullName.CompareTo(other.FullName);
		    }

		    /// <summary>
		    /// The explicit interface implementation gives the same ordering as the public
		    /// CompareTo.
		    /// </summary>
		    int IComparable<Contract.IModuleName>.CompareTo(Contract.IModuleName other)
		    {
		        return this.FullName.CompareTo(other.FullName);
		    }
		}

	}

}
