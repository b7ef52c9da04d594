/*
 * Holds one product's identity, the user segment and the update modules offered for that product,
 * and derives filtered views from them. The public constructor reads the product metadata, and
 * update modules are added afterwards, either as ready objects or built from server entries.
 * ToUninstallModules and ToBackgroundDownloadableModules return new collections that share the
 * metadata but hold a filtered, reordered module list. ToInstalledModulesList filters the lazily
 * loaded installed-module list. Modules consult their Parent collection for the product version
 * and the installed modules when they decide whether they can be installed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Def;
using Obtato.YmUtil;
using static Obtato.NorviTor.UpdateListServiceRef.UpdateListRes_V2_0;
using Obtato.NorviTor.Downloader;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// 製品管理モジュールコレクションを提供します。
    /// </summary>
    public class ProductModuleCollection
    {
        /// <summary>
        /// Null until it is first read through InstalledModules or loaded by an explicit
        /// RefreshInstalledModules call.
        /// </summary>
        private List<InstalledModuleInfo> installedModules;

        /// <summary>
        /// <see cref="ProductModuleCollection"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="product">製品情報を表す <see cref="ProductInfo"/> </param>
        /// <param name="userSegment">ユーザ区分を表す <see cref="Segment"/> </param>
        public ProductModuleCollection(ProductInfo product, Segment userSegment)
        {
            Product = product.ModuleDefInfo.Product;
            // GetCurrentGradeDefInfo is called without a try block here, so any exception it
            // throws escapes the constructor.
            Grade = product.GetCurrentGradeDefInfo().ID;
            MajorVersion = product.ModuleDefInfo.MajorVersion;
            UserSegment = userSegment;
            // ToArray takes a snapshot of the gathering categories, and RefreshInstalledModules
            // uses that snapshot.
            Categories = product.ModuleDefInfo.GatheringCategory.ToArray();
            ProductVersion = product.GetProductFileVersion();
            UpdateModules = new List<UpdateModuleInfo>();
        }

        /// <summary>
        /// <see cref="ProductModuleCollection"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="original">元となる <see cref="ProductModuleCollection"/> </param>
        private ProductModuleCollection(ProductModuleCollection original)
            : this(original, null)
        {
        }

        /// <summary>
        /// Copy constructor for derived views. Metadata is copied by reference, including the same
        /// Categories array, and installedModules starts null, so the copy reloads that list on
        /// first use.
        /// </summary>
        private ProductModuleCollection(ProductModuleCollection original, IEnumerable<UpdateModuleInfo> modules)
        {
            Product = original.Product;
            Grade = original.Grade;
            MajorVersion = original.MajorVersion;
            UserSegment = original.UserSegment;
            Categories = original.Categories;
            ProductVersion = original.ProductVersion;
            // When modules is a deferred query, Count() and the List constructor each enumerate
            // it, so the filters in ToUninstallModules run twice.
            if (modules != null && modules.Count() > 0)
            {
                // The modules keep their existing Parent, which stays the collection they came
                // from and not this copy.
                UpdateModules = new List<UpdateModuleInfo>(modules);
            }
            else
            {
                UpdateModules = new List<UpdateModuleInfo>();
            }
        }

        /// <summary>
        /// 対象の製品を表す <see cref="Products"/>
        /// を取得します。
        /// </summary>
        /// <value><see cref="Products"/>
        /// </value>
        public Products Product { get; private set; }

        /// <summary>
        /// 対象のグレードを表す <see cref="Grades"/>
        /// を取得します。
        /// </summary>
        /// <value><see cref="Grades"/>
        /// </value>
        public Grades Grade { get; private set; }

        /// <summary>
        /// 対象のバージョンを表す数値を取得します。
        /// </summary>
        /// <value>対象のバージョンを表す数値。</value>
        public uint MajorVersion { get; private set; }

        /// <summary>
        /// ユーザーのオンラインアップデート区分を表す <see cref="Segment"/>
        /// を取得します。
        /// </summary>
        /// <value><see cref="Segment"/>
        /// </value>
        public Segment UserSegment { get; private set; }

        /// <summary>
        /// 対象となる管理カテゴリを表す文字列の配列を取得します。
        /// </summary>
        /// <value>管理カテゴリを表す文字列の配列。</value>
        public string[] Categories { get; private set; }

        /// <summary>
        /// 製品の本体のファイルバージョンを表す文字列を取得します。
        /// </summary>
        /// <value>製品の本体のファイルバージョンを表す文字列。</value>
        public Version ProductVersion { get; private set; }

        /// <summary>
        /// 更新モジュールリストを表す
        /// <see cref="List{T}"/>
        /// を取得します。
        /// </summary>
        /// <value>更新モジュールリストを表す
        /// <see cref="List{T}"/>
        /// </value>
        public List<UpdateModuleInfo> UpdateModules { get; private set; }

        /// <summary>
        /// 対象環境にインストールされているモジュールの一覧を表す <see cref="IList{T}"/> の実装を取得します。
        /// </summary>
        /// <value>
        /// 対象環境にインストールされているモジュールの一覧を表す <see cref="IList{T}"/> の実装。
        /// 本プロパティは常に null ではありません。
        /// </value>
        public IList<InstalledModuleInfo> InstalledModules
        {
            get
            {
                // Lazy load: the list is fetched once and reused until RefreshInstalledModules
                // replaces it.
                if (installedModules == null)
                {
                    RefreshInstalledModules();
                }

                return installedModules;
            }
        }

        /// <summary>
        /// インストール済モジュール一覧の内容を更新します。
        /// </summary>
        public void RefreshInstalledModules()
        {
            this.installedModules = Gathering.GetInstalledModuleList(Categories);
        }

        /// <summary>
        /// 更新モジュールを指定した内容で追加します。
        /// </summary>
        /// <param name="modules">優先度を無視してより下のセグメント追加する <see cref="IEnumerable{T}"/> の実装である。</param>
        public void AddUpdateModules(IEnumerable<UpdateModuleInfo> modules)
        {
            // Each module is re-parented to this collection before it is added, so its
            // installability checks use this collection's ProductVersion and installed list.
            foreach (var module in modules)
            {
                module.Parent = this;
                UpdateModules.Add(module);
            }
        }

        /// <summary>
        /// AddUpdateModules()のサーバー情報を使用したバージョンです
        /// （元情報を使って <see cref="UpdateModuleInfo"/> クラスの新しいインスタンスを複数初期化し、配列に追加します。）。<br/>
        /// 例外をドロップします
        /// </summary>
        /// <param name="originals">モジュール詳細情報を表す <see cref="IEnumerable{T}"/> の実装。</param>
        public void AddUpdateModules(IEnumerable<UpdateModuleInfo_V2_0> originals)
        {
            foreach (var original in originals)
            {
                // A construction failure, such as an unparseable timestamp or an embedded MSKB or
                // OS tag that cannot be applied, drops that entry silently, and the loop goes on
                // with the next one.
                try
                {
                    UpdateModuleInfo module = new UpdateModuleInfo(this, original);
                    UpdateModules.Add(module);
                }
                catch { }
            }
        }

        /// <summary>
        /// 新しいインスタンスの自身と等価のプロパティを持つ <see cref="ProductModuleCollection"/> クラスの新しいインスタンスを初期化し、<br/>
        /// 一連のインストール候補 <see cref="UpdateModuleInfo"/> クラス配列から生成した、リストを追加します。
        /// </summary>
        /// <returns>生成した <see cref="ProductModuleCollection"/> クラスの新しいインスタンス。</returns>
        public ProductModuleCollection ToUninstallModules()
        {
            // Only modules that can be installed here and are not yet installed are kept, split
            // into an MSKB set and a non-MSKB set that do not overlap.
            var cases1 = from m in this.UpdateModules
                         where m.CanInstall() && !m.IsInstalled() && m.IsMSKB
                         select m;
            var cases2 = from m in this.UpdateModules
                         where m.CanInstall() && !m.IsInstalled() && !m.IsMSKB
                         select m;
            var cases3 = from m in cases2
                         where m.Segment == Segment.M
                         select m;
            var cases4 = from m in cases2
                         where m.Segment == Segment.K
                         select m;
            // Non-MSKB modules outside segments M and K are kept only when their segment is in the
            // same group as the user's; MSKB modules are kept whatever their segment.
            var cases5 = from m in cases2
                         where m.Segment != Segment.M &&
                                       m.Segment != Segment.K &&
                                       m.Segment.IsSameGroup(this.UserSegment)
                         select m;

            // Resulting order: non-MSKB M modules, then all MSKB modules, then non-MSKB K modules,
            // then the same-group rest, each group in UpdateModules order. Because the groups are
            // disjoint, no module appears twice.
            var cases6 = cases3.Concat(cases1);
            cases6 = cases6.Concat(cases4);
            cases6 = cases6.Concat(cases5);

#pragma warning disable IDE1006 // 命名スタイル
            // The query is still deferred at this point and is evaluated inside the constructor,
            // so CanInstall and IsInstalled run here.
            var result = new ProductModuleCollection(this, cases6);
#pragma warning restore IDE1006 // 命名スタイル

            return result;
        }

        /// <summary>
        /// 一連のインストール済 <see cref="InstalledModuleInfo"/>
        /// クラス配列を返します。
        /// </summary>
        /// <returns><see cref="InstalledModuleInfo"/>
        /// クラス配列。</returns>
        public IEnumerable<InstalledModuleInfo> ToInstalledModulesList()
        {
            // Worked example: MajorVersion 20 gives 13, so Shotoku modules whose version starts
            // with 13 or 12 pass.
            uint exeVerShotoku = this.MajorVersion - 7;
            Func<InstalledModuleInfo, bool> checkSyotokuModule = (m) =>
            {
                if (m.Category != "Shotoku")
                    return true;

                // Only the text before the first dot is parsed. A non-numeric part makes int.Parse
                // throw, and because the query is deferred, that happens while the caller
                // enumerates.
                int ver = int.Parse(m.Version.Split('.')[0]);
                return ver == exeVerShotoku || ver == exeVerShotoku - 1;
            };

            // Keeps modules whose Source is non-zero; modules outside the Shotoku category always
            // pass the version check.
            return from m in this.InstalledModules
                   where m.Source != 0 && checkSyotokuModule(m)
                   select m;
        }

        /// <summary>
        /// 一連のダウンロード可能な <see cref="UpdateModuleInfo"/>
        /// クラスから生成した、リストを初期化して追加した新しい <see cref="ProductModuleCollection"/> クラスのインスタンスを返します。
        /// </summary>
        /// <returns>生成した <see cref="ProductModuleCollection"/> クラスのの新しいインスタンス。</returns>
        public ProductModuleCollection ToBackgroundDownloadableModules()
        {
            // Starts from the ToUninstallModules ordering and keeps only modules that are not yet
            // downloaded, are urgent or required, have a segment that UserSegment.IsUpperSegment
            // accepts, and are not in segment M.
            var cases = from m in this.ToUninstallModules().UpdateModules
                        where ModuleDownloader.IsDownloaded(m) == false &&
                        m.IsMoreThanRequired &&
                        this.UserSegment.IsUpperSegment(m.Segment) &&
                        m.Segment != Segment.M
                        select m;

#pragma warning disable IDE1006 // 命名スタイル
            // The modules' Parent still points to this collection, not to the intermediate
            // collection or the returned one.
            var result = new ProductModuleCollection(this, cases);
#pragma warning restore IDE1006 // 命名スタイル

            return result;
        }
    }
}
