/*
 * Loads and saves form B of the income tax return for one target year, plus its report selection,
 * navigation, print-option and display settings. Setting Version fixes currentNendo, and the load
 * and save entry points dispatch through a per-year table of id ranges and delegates held in
 * shinkokuBDataAccessCollection. When a year has no stored form, a default is built and the
 * previous year's loader runs through a year-specific carry-over. That carry-over copies values
 * with the shared KurikoshiManager, deletes the older ranges and saves the result. Storage goes
 * through the container-resolved bulk accessor and adapters, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
using Obtato.Kaikei.Shotoku.Models.BizService.Properties;

using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel;
using データベース設定 = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定;
using 申告書B_DBImage = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.申告書Bデータベース_Model.申告書B_DBImage;
using 表示設定_DBImage = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.申告書Bデータベース_Model.表示設定_DBImage;

using log4net;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KsbShinkokushoH21Rec;
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.PrintOption;

	/// <summary>
	/// Keeps no cache of form data, so each load reads storage again; the mutable state besides the
	/// adapters is currentNendo, the two version numbers and the kurikoshi helper's ShinkokuKind.
	/// Version must be set before LoadShinkokuBData or SaveShinkokuBData, since both look up
	/// currentNendo, which holds (JNendo)0 until the setter runs.
	/// </summary>
	public class ShinkokuBLogic : DisposableBase, IShinkokuBLogic
	{
        /// <summary>
        /// Static, so every instance writes to the same logger; the load methods log the year they
        /// were asked for on entry.
        /// </summary>
        private static readonly ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// 会計システムのメジャーバージョンを保持します。
        /// </summary>
        private int majorVer = 0;

        /// <summary>
        /// 会計システムのマイナーバージョンを保持します。
        /// </summary>
        private int minorVer = 0;

        /// <summary>
        /// 会計システムのメジャーバージョンを取得・設定します。（例えば、１６．０．０の１６の部分）
        /// </summary>
        public int KaikeiMajorVersion
        {
            // Read, together with KaikeiMinorVersion, by isAvailableIsExistPastYearData; the value
            // stays 0 until a caller sets it, which makes that check false and IsExistPastYearData
            // return true without asking the adapter.
            get
            {
                return majorVer;
            }
            set
            {
                majorVer = value;
            }
        }

        /// <summary>
        /// 会計システムのマイナーバージョンを取得・設定します。（例えば、１６．０．０の０の部分）
        /// </summary>
        public int KaikeiMinorVersion
        {
            get
            {
                return minorVer;
            }
            set
            {
                minorVer = value;
            }
        }

        /// <summary>
        /// 過去年度データの有無を会計システムに問い合わせられるかどうか（25.1以降）
        /// </summary>
        private bool isAvailableIsExistPastYearData
        {
            // Major is compared first, and the minor number matters only when the major is exactly
            // 25; with both left at 0 the result is false.
            get
            {
                // For example 25.0 gives false, 25.1 and 26.0 give true.
                return KaikeiMajorVersion > 25 || (KaikeiMajorVersion == 25 && KaikeiMinorVersion >= 1);
            }
        }

        /// <summary>
        /// Kept after construction because the blue-return output manager is resolved from it by
        /// name each time the deduction setting or KBN 202 is written, not once in the constructor.
        /// </summary>
        private IInstanceContainer container;
		/// <summary>
		/// Source of the 平成21年度 data, the current year id stored with display settings, the
		/// past-year query and the display defaults; disposed and set to null in Dispose.
		/// </summary>
		private IKsbShinkokushoAdapter ksbAdapter;
		/// <summary>
		/// Passed to the display-setting defaults and conversion, and cast to
		/// IJigyoshoSetteiAdapter_V4 by the 令和4年度 and later carry-overs to read the electronic-book
		/// flag.
		/// </summary>
		private IJigyoshoSetteiAdapter jigyoshoAdapter;
		/// <summary>
		/// Used only for reading and writing the form B OCR print options under the two names taken
		/// from Resources.
		/// </summary>
		private IPrintInfoAdapter printAdapter;

		/// <summary>
		/// Every form, navigation, report-setting and display-setting record is read, written or
		/// deleted through this accessor by numeric id; reads take a single id and saves take an
		/// inclusive StartId to EndId range.
		/// </summary>
		private IShinkokushoB_BulkDataAccessor bulkDBAccessor;

		// 項目の繰越に関する共通ロジック
		private IKurikoshiManager kurikoshi;

        // 処理対象の年度
        private JNendo currentNendo;

        // バージョンと年度の差分
        private const int ADJUST_VERSION_CURRENTNENDO = 2009;

        // 年度ごとの読み込み・保存処理
        private IDictionary<JNendo, ShinkokuBDataAccess> shinkokuBDataAccessCollection;

        /// <summary>
        /// バージョンを設定します。（年度 - 2009）
        /// </summary>
        public int Version
        {
            // The getter is private and reverses the setter: a stored currentNendo of 2012 yields
            // 3. It throws while currentNendo still holds 0, which is the case until the setter
            // has run.
            private get
            {
                if (currentNendo == 0)
                {
                    throw new InvalidOperationException("Versionを設定してから呼び出してください。");
                }
                // For example, a version of 15 corresponds to the year value 2024.
                return (int)currentNendo - ADJUST_VERSION_CURRENTNENDO;
            }
            // The setter only adds the offset, so Version = 3 stores (JNendo)2012; it does not
            // check that the resulting year has an entry in shinkokuBDataAccessCollection, so an
            // unregistered year shows up later as loads and saves returning false.
            set
            {
                if (value < 1)
                {
                    // Zero and negative values are rejected here and leave currentNendo unchanged.
                    throw new ArgumentException("1以上の値を設定してください。");
                }
                // Only values of 1 or more are accepted, so the year value is always 2010 or
                // later.
                currentNendo = (JNendo)(value + ADJUST_VERSION_CURRENTNENDO);
            }
        }

		/// <summary>
		/// Resolves the four collaborators from the container, then builds the per-year table and
		/// the carry-over helper; the table's delegates are bound to this instance, so they use its
		/// adapters and its currentNendo.
		/// </summary>
		public ShinkokuBLogic( IInstanceContainer container )
			: base(container)
		{
			this.container = container;

			ksbAdapter =
				this.container.Resolve<IKsbShinkokushoAdapter>();

			jigyoshoAdapter =
				this.container.Resolve<IJigyoshoSetteiAdapter>();

			printAdapter =
				this.container.Resolve<IPrintInfoAdapter>();

			bulkDBAccessor =
				this.container.Resolve<IShinkokushoB_BulkDataAccessor>();

            // Built after the adapters are resolved and filled only here, so the set of supported
            // years is fixed for the lifetime of the object.
            InitializeShinkokuBDataAccessCollection();

            // Created directly rather than resolved from the container; each carry-over sets its
            // ShinkokuKind from the previous year's form before calling its copy methods, so that
            // property keeps the value from the last carry-over between calls.
            this.kurikoshi = new KurikoshiManager();
		}

        /// <summary>
        /// Registers every supported year from 平成22年度 to 令和6年度. Only 平成22年度 uses the old
        /// database-image loader and saver; 平成23年度 and 平成24年度 have their own savers, and every
        /// later year saves with SaveShinkokushoBData_H25. A year absent here makes
        /// LoadShinkokuBData and SaveShinkokuBData return false, and also ends the backward
        /// carry-over walk from the year after it.
        /// </summary>
        private void InitializeShinkokuBDataAccessCollection()
        {
            // Several years share one load or save method; the id range per year is what keeps
            // their stored data apart.
            shinkokuBDataAccessCollection = new Dictionary<JNendo, ShinkokuBDataAccess>() 
            {
                { 
                    JNendo.平成22年度, 
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId,
                        LoadDataAction = LoadShinkokushoBData_H22,
                        SaveDataAction = SaveShinkokushoBData_H22
                    } 
                },
                { 
                    JNendo.平成23年度, 
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_H23,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_H23,
                        LoadDataAction = LoadShinkokushoBData_H23,
                        SaveDataAction = SaveShinkokushoBData_H23
                    } 
                }
                ,{ 
                    JNendo.平成24年度, 
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_H24,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_H24,
                        LoadDataAction = LoadShinkokushoBData_H24,
                        SaveDataAction = SaveShinkokushoBData_H24
                    }                
                }
                ,{
                    JNendo.平成25年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_H25,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_H25,
                        LoadDataAction = LoadShinkokushoBData_H25,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }
                }
                ,{
                    JNendo.平成26年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_H26,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_H26,
                        LoadDataAction = LoadShinkokushoBData_H25,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }
                }
                ,{
                    JNendo.平成27年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_H27,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_H27,
                        LoadDataAction = LoadShinkokushoBData_H25,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }
                }
                ,{
                    JNendo.平成28年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_H28,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_H28,
                        LoadDataAction = LoadShinkokushoBData_H28,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }
                }
                ,{
                    JNendo.平成29年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_H29,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_H29,
                        LoadDataAction = LoadShinkokushoBData_H28,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }
                }
                ,{
                    JNendo.平成30年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_H30,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_H30,
                        LoadDataAction = LoadShinkokushoBData_H30,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }
                }
                ,{
                    JNendo.令和1年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_R01,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_R01,
                        LoadDataAction = LoadShinkokushoBData_H30,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }
                }
                ,{
                    JNendo.令和2年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_R02,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_R02,
                        LoadDataAction = LoadShinkokushoBData_R02,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }                
                }
                ,{
                    JNendo.令和3年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_R03,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_R03,
                        LoadDataAction = LoadShinkokushoBData_R03,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }                
                }
                ,{
                    JNendo.令和4年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_R04,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_R04,
                        LoadDataAction = LoadShinkokushoBData_R04,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }
                }
                ,{
                    JNendo.令和5年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_R05,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_R05,
                        LoadDataAction = LoadShinkokushoBData_R05,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }
                }
                ,{
                    JNendo.令和6年度,
                    new ShinkokuBDataAccess
                    {
                        StartId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_StartId_R06,
                        EndId = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.データベース設定.申告書B_EndId_R06,
                        LoadDataAction = LoadShinkokushoBData_R06,
                        SaveDataAction = SaveShinkokushoBData_H25
                    }

                }
            };
        }

        /// <summary>
        /// Dispatches to the loader registered for currentNendo and returns the same object it was
        /// given, with 申告書B replaced by the stored form, a carried-over form or a default. result
        /// is false when the year is not registered or the loader reports failure, and data may
        /// then still hold a freshly created default form.
        /// </summary>
        public Obtato.Kaikei.Shotoku.Data.所得税申告書 LoadShinkokuBData(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, out bool result)
        {
            ThrowIfDisposed();

            result = false;

            ShinkokuBDataAccess shinkokuBDataAccess;
            if (shinkokuBDataAccessCollection.TryGetValue(currentNendo, out shinkokuBDataAccess))
            {
                // Only StartId is passed; the loaders read a single record at that id, while the
                // savers write the whole StartId to EndId range.
                result = shinkokuBDataAccess.LoadDataAction(data, currentNendo, shinkokuBDataAccess.StartId);
            }
            return data;
        }

        #region LoadShinkokuBDataImpl 

        /// <summary>
        /// Reached only for 平成23年度; it pairs the 平成23年度 carry-over, which takes personal items from
        /// the dialog part of the 平成22年度 form, with RecoverItems.
        /// </summary>
        private bool LoadShinkokushoBData_H23(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_H23, RecoverItems);
        }

        /// <summary>
        /// Used only for 平成24年度. The carry-over passed here runs on the current year's default form
        /// with the previous year's table entry, so the delegate is chosen by the year being
        /// loaded, not by the year being read.
        /// </summary>
        private bool LoadShinkokushoBData_H24(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_H24, RecoverItems);
        }

        /// <summary>
        /// Passes the same delegates as the 平成24年度 loader; registered for 平成25年度, 平成26年度 and
        /// 平成27年度.
        /// </summary>
        private bool LoadShinkokushoBData_H25(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_H24, RecoverItems);
        }

        /// <summary>
        /// Registered for 平成28年度 and 平成29年度; switches to the 平成28年度 personal-item carry-over and to
        /// RecoverItems_H28.
        /// </summary>
        private bool LoadShinkokushoBData_H28(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_H28, RecoverItems_H28);
        }

        /// <summary>
        /// Registered for 平成30年度 and 令和1年度; from here on the recovery step is RecoverItems_H30,
        /// which also fills a missing 住民税_同一生計配偶者.
        /// </summary>
        private bool LoadShinkokushoBData_H30(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_H30, RecoverItems_H30);
        }

        /// <summary>
        /// Used for 令和2年度; its carry-over also resets the blue-return special deduction after the
        /// copy and save.
        /// </summary>
        private bool LoadShinkokushoBData_R02(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_R02, RecoverItems_H30);
        }

        /// <summary>
        /// Used for 令和3年度; its carry-over adds the refund receiving place to the copied items.
        /// </summary>
        private bool LoadShinkokushoBData_R03(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_R03, RecoverItems_H30);
        }

        /// <summary>
        /// Used for 令和4年度; its carry-over picks the deduction from the electronic-book flag and
        /// writes KBN 202.
        /// </summary>
        private bool LoadShinkokushoBData_R04(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_R04, RecoverItems_H30);
        }

        /// <summary>
        /// Used for 令和5年度; its carry-over also copies the OCR print options.
        /// </summary>
        private bool LoadShinkokushoBData_R05(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_R05, RecoverItems_H30);
        }

        /// <summary>
        /// Used for 令和6年度; same steps as 令和5年度 but with the 令和6年度 OCR print-option copy.
        /// </summary>
        private bool LoadShinkokushoBData_R06(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            return LoadShinkokushoBData_OverH23(data, paramCurrentNendo, startId, 過去データの繰越処理_R06, RecoverItems_H30);
        }

        /// <summary>
        /// Shared body for every year from 平成23年度. hangOver decides how the previous year's form is
        /// copied into the current one, and recoverDev patches missing sub-objects on a form read
        /// from storage. Trace for 令和6年度 with no 令和6年度 record but a 令和5年度 record: the read fails
        /// and a 令和6年度 default goes into data. hangOver then loads 令和5年度 into a separate form,
        /// copies it across, deletes the 令和5年度 range and saves data, returning that save's result.
        /// </summary>
        private bool LoadShinkokushoBData_OverH23(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId, Func<Obtato.Kaikei.Shotoku.Data.所得税申告書, ShinkokuBDataAccess, JNendo, bool> hangOver, Action<Obtato.Kaikei.Shotoku.Data.所得税申告書> recoverDev)
        {
            log.DebugFormat("currentNendo[{0}]", paramCurrentNendo);

            // All years from 平成23年度 on are read as 申告書B_V2_0 through the report-data store; only
            // 平成22年度 uses the older database image.
            var r1 = Execute(() => ReadChohyoData<申告書B_V2_0>(startId));

            var dataTmp = r1.Image;

            if (!r1.Result)
            {
                log.Debug("read data failure");
                // Replaces any form already held, so values the caller set before loading are
                // discarded whenever the read fails.
                data.申告書B = Obtato.Kaikei.Shotoku.Data.申告書B.CreateDefault(paramCurrentNendo);

                ShinkokuBDataAccess previuseShinkokuBDataAccess = null;
                // A missing current-year record triggers the carry-forward from the immediately
                // preceding year only; the enum is decremented by one, so for 令和1年度 this relies on
                // 平成30年度 being the adjacent enum value. If the previous year is not registered in
                // shinkokuBDataAccessCollection, nothing is carried over and false is returned
                // with the default form left in data.
                JNendo previuseNendo = paramCurrentNendo - 1;
                if(shinkokuBDataAccessCollection.TryGetValue(previuseNendo, out previuseShinkokuBDataAccess))
                {
                    // The previous year's LoadDataAction runs recursively, so if that year is
                    // empty too it tries its own prior year in turn, walking back until a year
                    // with data or an unregistered year is reached.
                    return hangOver(data, previuseShinkokuBDataAccess, previuseNendo);
                }
                // Always false here, because this branch is entered only after a failed read; data
                // keeps the default form.
                return r1.Result;
            }

            // The stored form replaces the caller's form object outright; nothing from the
            // previous data.申告書B is merged into it.
            data.申告書B = dataTmp;
            // Recovery runs only on data that was read successfully; a freshly created default
            // form skips it.
            recoverDev(data);
            return true;
        }

        // 前年度のデータから引き継ぐ際の例外吸収処理
        static private void RecoverItems(Obtato.Kaikei.Shotoku.Data.所得税申告書 data)
        {
            // 申告書Ｂに存在しないはずの項目をすくい上げ、規定のデフォルト値を設定する

            // 平成２３年度データを対象にして、万が一所得内訳_申告分離課税に該当するがnullだった場合、
            // 項目自体はデフォルトで生成し直す
            foreach (var page2 in data.申告書B.Page2)
            {
                // Each Page2 entry is checked through its AsV20 view; entries whose list is
                // already present are left untouched.
                if (page2.AsV20().所得内訳_申告分離課税に該当する == null)
                {
                    page2.AsV20().所得内訳_申告分離課税に該当する = new System.Collections.ObjectModel.ObservableCollection<Obtato.Kaikei.Shotoku.Data.申告書BPage2所得内訳_申告分離課税に該当する>();
                    // The new empty collection is populated by CreateList using the _totalDigits
                    // value of the same page.
                    Data.申告書B.CreateList<Obtato.Kaikei.Shotoku.Data.申告書BPage2所得内訳_申告分離課税に該当する>(page2.AsV20().所得内訳_申告分離課税に該当する, page2.AsV20().所得内訳_申告分離課税に該当する_totalDigits);
                    continue;
                }
            }

            // Shinkoku3 gets an empty OCR option object when none was stored, so later code
            // reading those options finds an object.
            var shinkoku3 = data.申告書B.AsV20().Shinkoku3;
            if (shinkoku3.OCR印刷オプション == null)
            {
                shinkoku3.OCR印刷オプション = new 申告書BShinkoku3OCR印刷オプション();
            }

            // The same patch for Shinkoku4Page1; both patches run once per form, outside the page
            // loop.
            var shinkoku4 = data.申告書B.AsV20().Shinkoku4Page1;
            if (shinkoku4.OCR印刷オプション == null)
            {
                shinkoku4.OCR印刷オプション = new 申告書BShinkoku4OCR印刷オプション();
            }
        }


        // 前年度のデータから引き継ぐ際の例外吸収処理
        static private void RecoverItems_H28(Obtato.Kaikei.Shotoku.Data.所得税申告書 data)
        {
            // 申告書Ｂに存在しないはずの項目をすくい上げ、規定のデフォルト値を設定する

            // 平成２３年度データを対象にして、万が一所得内訳_申告分離課税に該当するがnullだった場合、
            // 項目自体はデフォルトで生成し直す
            foreach (var page2 in data.申告書B.Page2)
            {
                if (page2.AsV20().所得内訳_申告分離課税に該当する == null)
                {
                    page2.AsV20().所得内訳_申告分離課税に該当する = new System.Collections.ObjectModel.ObservableCollection<Obtato.Kaikei.Shotoku.Data.申告書BPage2所得内訳_申告分離課税に該当する>();
                    // Differs from RecoverItems only here: the list is populated using the AsV60
                    // view's _V2_totalDigits value.
                    Data.申告書B.CreateList<Obtato.Kaikei.Shotoku.Data.申告書BPage2所得内訳_申告分離課税に該当する>(page2.AsV20().所得内訳_申告分離課税に該当する, page2.AsV60().所得内訳_申告分離課税に該当する_V2_totalDigits);
                    continue;
                }
            }

            var shinkoku3 = data.申告書B.AsV20().Shinkoku3;
            if (shinkoku3.OCR印刷オプション == null)
            {
                shinkoku3.OCR印刷オプション = new 申告書BShinkoku3OCR印刷オプション();
            }

            var shinkoku4 = data.申告書B.AsV20().Shinkoku4Page1;
            if (shinkoku4.OCR印刷オプション == null)
            {
                shinkoku4.OCR印刷オプション = new 申告書BShinkoku4OCR印刷オプション();
            }
        }

        // 前年度のデータから引き継ぐ際の例外吸収処理
        static private void RecoverItems_H30(Obtato.Kaikei.Shotoku.Data.所得税申告書 data)
        {
            // 申告書Ｂに存在しないはずの項目をすくい上げ、規定のデフォルト値を設定する

            // 平成２３年度データを対象にして、万が一所得内訳_申告分離課税に該当するがnullだった場合、
            // 項目自体はデフォルトで生成し直す
            foreach (var page2 in data.申告書B.Page2)
            {
                if (page2.AsV20().所得内訳_申告分離課税に該当する == null)
                {
                    page2.AsV20().所得内訳_申告分離課税に該当する = new System.Collections.ObjectModel.ObservableCollection<Obtato.Kaikei.Shotoku.Data.申告書BPage2所得内訳_申告分離課税に該当する>();
                    Data.申告書B.CreateList<Obtato.Kaikei.Shotoku.Data.申告書BPage2所得内訳_申告分離課税に該当する>(page2.AsV20().所得内訳_申告分離課税に該当する, page2.AsV60().所得内訳_申告分離課税に該当する_V2_totalDigits);
                }

                // Checked for every page, independently of the list check above, since this loop
                // has no continue.
                if(page2.AsV70().住民税_同一生計配偶者 == null)
                {
                    page2.AsV70().住民税_同一生計配偶者 = new 申告書BPage2住民税_同一生計配偶者();
                }
            }

            var shinkoku3 = data.申告書B.AsV20().Shinkoku3;
            if (shinkoku3.OCR印刷オプション == null)
            {
                shinkoku3.OCR印刷オプション = new 申告書BShinkoku3OCR印刷オプション();
            }

            var shinkoku4 = data.申告書B.AsV20().Shinkoku4Page1;
            if (shinkoku4.OCR印刷オプション == null)
            {
                shinkoku4.OCR印刷オプション = new 申告書BShinkoku4OCR印刷オプション();
            }
        }

        // データの繰越処理
        private bool 過去データの繰越処理_H23Over(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo, Action<Obtato.Kaikei.Shotoku.Data.申告書B, Obtato.Kaikei.Shotoku.Data.申告書B> takeOver)
        {
            // 申告書Ｂ作成
            var pastData = Obtato.Kaikei.Shotoku.Data.所得税申告書.Empty;
            // nendo is the previous year here. Loading into this default can itself fail its read
            // and recurse one year further back, so one call may walk several years. Each nested
            // level saves through SaveShinkokuBData, which uses currentNendo's range, so an
            // intermediate year's result is written to the current year's range before the outer
            // level saves over it.
            pastData.申告書B = Obtato.Kaikei.Shotoku.Data.申告書B.CreateDefault(nendo);

            // The previous year is loaded into a separate default form for that year, so
            // carried-over values come only from what the kurikoshi helpers copy, never from the
            // whole object.
            if (pastDataAccess.LoadDataAction(pastData, nendo, pastDataAccess.StartId))
            {
                // お引っ越し
                takeOver(data.申告書B, pastData.申告書B);

                // 前年度データを削除し保存
                for (int id = pastDataAccess.StartId; id <= pastDataAccess.EndId; id++)
                {
                    // The lambda captures the loop variable; this is correct only because Execute
                    // runs the action immediately inside the same iteration.
                    Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                    // Deletion stops at the first failed id, so a partial failure can leave later
                    // ids of the previous year in place while the save below still runs.
                    if (!Execute(action)) break;
                }


                // The prior year is deleted before the carried-over current year is saved; if the
                // save fails, the old year's data is already gone and the result is false.
                return SaveShinkokuBData(data.申告書B);
            }

            // Reached when the previous year's own load returned false; no ids are deleted,
            // nothing is saved, and data keeps the current year's default form.
            return false;

        }

        // データの繰越処理
        private bool 過去データの繰越処理_H23(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo)
        {
            // 過去データの引っ越し作業に際しては前年度の属性を考慮すること
            return 過去データの繰越処理_H23Over(data, pastDataAccess, nendo, (curData, pastData) =>
            {
                // ShinkokuKind must be set from the prior year before the carry-over calls, since
                // they read it to decide what to copy.
                kurikoshi.ShinkokuKind = pastData.申告区分;

                // お引っ越しタスクの処理
                kurikoshi.第一表の繰越_H23以降(curData.Page1, pastData.Page1);
                
                // The past side is 申告書B_ダイアログ.本人該当事項等, the part 平成21年度の扶養データ引継 fills, while the
                // current side is the sliding board's V2_0 copy. Unlike the later carry-overs,
                // this one does not delete the navigation or report-setting ranges.
                kurikoshi.本人該当事項の繰越_H23以降(curData.申告書B_スライディングボード.本人該当事項等_V2_0, pastData.申告書B_ダイアログ.本人該当事項等);
            
            });
        }

        // データの繰越処理
        private bool 過去データの繰越処理_H24(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo)
        {
            // 過去データの引っ越し作業に際しては前年度の属性を考慮すること
            return 過去データの繰越処理_H23Over(data, pastDataAccess, nendo, (curData, pastData) =>
            {
                kurikoshi.ShinkokuKind = pastData.申告区分;

                // お引っ越しタスクの処理
                kurikoshi.第一表の繰越_H23以降(curData.Page1, pastData.Page1);

                // From 平成24年度 on, both sides of the personal-item copy use the sliding board's
                // 本人該当事項等_V2_0.
                kurikoshi.本人該当事項の繰越_H23以降(curData.申告書B_スライディングボード.本人該当事項等_V2_0, pastData.申告書B_スライディングボード.本人該当事項等_V2_0);

                // ナビをデフォルトで上書き
                {
                    // Deleting the navigation and report-setting records makes LoadNavi and
                    // LoadChohyoSetting fall back to their defaults on next read.
                    for (int id = データベース設定.ナビ設定_StartId; id <= データベース設定.ナビ設定_EndId; id++)
                    {
                        // Each deletion is wrapped in Execute separately; a false result for one
                        // id stops the remaining navigation ids but not the report-setting loop
                        // below.
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }

                // 帳票設定をデフォルトで上書き
                {
                    // Clears the report-selection range, so LoadChohyoSetting's next read fails
                    // and returns a selection with 土地建物用作成枚数 of 1.
                    for (int id = データベース設定.帳票設定_StartId; id <= データベース設定.帳票設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }
            });
        }

        // データの繰越処理
        private bool 過去データの繰越処理_H28(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo)
        {
            // 過去データの引っ越し作業に際しては前年度の属性を考慮すること
            return 過去データの繰越処理_H23Over(data, pastDataAccess, nendo, (curData, pastData) =>
            {
                kurikoshi.ShinkokuKind = pastData.申告区分;

                // お引っ越しタスクの処理
                kurikoshi.第一表の繰越_H23以降(curData.Page1, pastData.Page1);

                // The only step that differs from the 平成24年度 carry-over.
                kurikoshi.本人該当事項の繰越_H28以降(curData.申告書B_スライディングボード.本人該当事項等_V2_0, pastData.申告書B_スライディングボード.本人該当事項等_V2_0);

                // ナビをデフォルトで上書き
                {
                    for (int id = データベース設定.ナビ設定_StartId; id <= データベース設定.ナビ設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }

                // 帳票設定をデフォルトで上書き
                {
                    for (int id = データベース設定.帳票設定_StartId; id <= データベース設定.帳票設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }
            });
        }

        // データの繰越処理
        private bool 過去データの繰越処理_H30(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo)
        {
            // 過去データの引っ越し作業に際しては前年度の属性を考慮すること
            return 過去データの繰越処理_H23Over(data, pastDataAccess, nendo, (curData, pastData) =>
            {
                kurikoshi.ShinkokuKind = pastData.申告区分;

                // お引っ越しタスクの処理
                kurikoshi.第一表の繰越_H23以降(curData.Page1, pastData.Page1);

                // Only this personal-item copy differs from the 平成28年度 carry-over.
                kurikoshi.本人該当事項の繰越_H30以降(curData.申告書B_スライディングボード.本人該当事項等_V2_0, pastData.申告書B_スライディングボード.本人該当事項等_V2_0);

                // ナビをデフォルトで上書き
                {
                    for (int id = データベース設定.ナビ設定_StartId; id <= データベース設定.ナビ設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }

                // 帳票設定をデフォルトで上書き
                {
                    for (int id = データベース設定.帳票設定_StartId; id <= データベース設定.帳票設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }
            });
        }

        // データの繰越処理
        private bool 過去データの繰越処理_R02(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo)
        {
            // Same delete steps as before, with the 令和2年度 page-one and personal-item copies; the
            // deduction set afterwards is always the 55万円 option, without reading the
            // electronic-book flag.
            bool result = 過去データの繰越処理_H23Over(data, pastDataAccess, nendo, (curData, pastData) =>
            {
                kurikoshi.ShinkokuKind = pastData.申告区分;

                // お引っ越しタスクの処理
                kurikoshi.第一表の繰越_R02以降(curData.Page1, pastData.Page1);

                kurikoshi.本人該当事項の繰越_R02以降(curData.申告書B_スライディングボード.本人該当事項等_V2_0, pastData.申告書B_スライディングボード.本人該当事項等_V2_0);

                // ナビをデフォルトで上書き
                {
                    for (int id = データベース設定.ナビ設定_StartId; id <= データベース設定.ナビ設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }

                // 帳票設定をデフォルトで上書き
                {
                    for (int id = データベース設定.帳票設定_StartId; id <= データベース設定.帳票設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }
            });

            if (result)
            {
                // The blue-return special deduction is reset only after a successful carry-over; a
                // failed carry-over leaves the setting untouched.
                result &= 青色申告特別控除設定を変更(data, Data.申告設定.控除額設定.青色申告特別控除._55万円の青色申告特別控除を受ける);
            }

            // true only when both the carry-over and the deduction change succeeded; a false from
            // the deduction step comes after the carried-over form has already been saved.
            return result;
        }

        // データの繰越処理
        private bool 過去データの繰越処理_R03(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo)
        {
            // Kept in a local so the carry-over call below stays short; the steps mirror 令和2年度 but
            // use the 令和3年度 page-one copy and add the refund receiving place.
            Action<申告書B, 申告書B> takeOver = (curData, pastData) =>
            {
                kurikoshi.ShinkokuKind = pastData.申告区分;

                // お引っ越しタスクの処理
                kurikoshi.第一表の繰越_R03以降(curData.Page1, pastData.Page1);

                kurikoshi.本人該当事項の繰越_R02以降(curData.申告書B_スライディングボード.本人該当事項等_V2_0, pastData.申告書B_スライディングボード.本人該当事項等_V2_0);

                // The current side is viewed through AsV100 while the past side is passed as a
                // plain 申告書B, unlike 令和4年度 and later where both sides use AsV100.
                kurikoshi.還付金受取場所の繰越_R03(curData.AsV100(), pastData);

                // ナビをデフォルトで上書き
                {
                    for (int id = データベース設定.ナビ設定_StartId; id <= データベース設定.ナビ設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }

                // 帳票設定をデフォルトで上書き
                {
                    for (int id = データベース設定.帳票設定_StartId; id <= データベース設定.帳票設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }

            };

            // 過去データの引っ越し作業に際しては前年度の属性を考慮すること
            if (!過去データの繰越処理_H23Over(data, pastDataAccess, nendo, takeOver))
            {
                return false;
            }

            // Runs only after a successful carry-over and save; a false here is returned even
            // though the prior year's range has already been deleted.
            if (!青色申告特別控除設定を変更(data, Data.申告設定.控除額設定.青色申告特別控除._55万円の青色申告特別控除を受ける))
            {
                return false;
            }

            return true;
        }

        // データの繰越処理
        private bool 過去データの繰越処理_R04(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo)
        {
            // Same steps as 令和3年度, but page one is copied through AsV100 views on both sides and
            // the refund place uses the 令和4年度 helper.
            Action<申告書B, 申告書B> takeOver = (curData, pastData) =>
            {
                kurikoshi.ShinkokuKind = pastData.申告区分;

                // お引っ越しタスクの処理
                kurikoshi.第一表の繰越_R04以降(curData.Page1.AsV100(), pastData.Page1.AsV100());

                kurikoshi.本人該当事項の繰越_R02以降(curData.申告書B_スライディングボード.本人該当事項等_V2_0, pastData.申告書B_スライディングボード.本人該当事項等_V2_0);

                kurikoshi.還付金受取場所の繰越_R04以降(curData.AsV100(), pastData.AsV100());

                // ナビをデフォルトで上書き
                {
                    for (int id = データベース設定.ナビ設定_StartId; id <= データベース設定.ナビ設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }

                // 帳票設定をデフォルトで上書き
                {
                    for (int id = データベース設定.帳票設定_StartId; id <= データベース設定.帳票設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }
            };

            // 過去データの引っ越し作業に際しては前年度の属性を考慮すること
            if (!過去データの繰越処理_H23Over(data, pastDataAccess, nendo, takeOver))
            {
                // When the carry-over fails, neither the deduction nor KBN 202 is touched.
                return false;
            }

            // The cast assumes jigyoshoAdapter implements IJigyoshoSetteiAdapter_V4; with an older
            // adapter the as-cast yields null and this line throws.
            Data.申告設定.控除額設定.青色申告特別控除 specialDeduction = (jigyoshoAdapter as IJigyoshoSetteiAdapter_V4).IsDenshiChoboOn 
                                                                        ? Data.申告設定.控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける 
                                                                        : Data.申告設定.控除額設定.青色申告特別控除._55万円の青色申告特別控除を受ける;
            // Example: with the electronic-book flag on, the 65万円 option is written; with it off,
            // the 55万円 option.
            if (!青色申告特別控除設定を変更(data, specialDeduction))
            {
                return false;
            }
            // KBN 202 is set to 1 when the tax-place type carried over from the previous year is
            // set, 0 when it is null.
            container.Resolve<IPsKessanShoCommonOutputManager>(Resources.決算書共通データ出力マネージャ_青色)
                                .SetKBN(202, data.申告書B.Page1.納税地.種別.HasValue ? 1 : 0);

            // KBN 202 is written after the deduction step, so a failed deduction change returns
            // false before it is reached.
            return true;
        }

        // データの繰越処理
        private bool 過去データの繰越処理_R05(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo)
        {
            // Builds on 令和4年度 with the 令和5年度 personal-item and refund-place helpers and an
            // additional OCR print-option copy.
            Action<申告書B, 申告書B> takeOver = (curData, pastData) =>
            {
                kurikoshi.ShinkokuKind = pastData.申告区分;

                // お引っ越しタスクの処理
                kurikoshi.第一表の繰越_R04以降(curData.Page1.AsV100(), pastData.Page1.AsV100());
                kurikoshi.本人該当事項の繰越_R05以降(curData.申告書B_スライディングボード.本人該当事項等_V2_0, pastData.申告書B_スライディングボード.本人該当事項等_V2_0);
                kurikoshi.還付金受取場所の繰越_R05以降(curData.AsV100(), pastData.AsV100());
                // Both sides are viewed through AsV110 for the OCR print options, which no earlier
                // carry-over in this file passes to a copy method.
                kurikoshi.OCR印刷オプションの繰越_R05以降(curData.AsV110(), pastData.AsV110());

                // ナビをデフォルトで上書き
                {
                    for (int id = データベース設定.ナビ設定_StartId; id <= データベース設定.ナビ設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }

                // 帳票設定をデフォルトで上書き
                {
                    for (int id = データベース設定.帳票設定_StartId; id <= データベース設定.帳票設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }
            };

            // 過去データの引っ越し作業に際しては前年度の属性を考慮すること
            if (!過去データの繰越処理_H23Over(data, pastDataAccess, nendo, takeOver))
            {
                return false;
            }

            // Repeats the 令和4年度 choice between the 65万円 and 55万円 options based on the
            // electronic-book flag.
            Data.申告設定.控除額設定.青色申告特別控除 specialDeduction = (jigyoshoAdapter as IJigyoshoSetteiAdapter_V4).IsDenshiChoboOn 
                                                                            ? Data.申告設定.控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける 
                                                                            : Data.申告設定.控除額設定.青色申告特別控除._55万円の青色申告特別控除を受ける;
            if (!青色申告特別控除設定を変更(data, specialDeduction))
            {
                return false;
            }
            // Resolves the blue-return output manager by name a second time, after the deduction
            // step has already resolved and updated it.
            container.Resolve<IPsKessanShoCommonOutputManager>(Resources.決算書共通データ出力マネージャ_青色)
                                .SetKBN(202, data.申告書B.Page1.納税地.種別.HasValue ? 1 : 0);

            return true;

        }


        // データの繰越処理
        private bool 過去データの繰越処理_R06(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, ShinkokuBDataAccess pastDataAccess, JNendo nendo)
        {
            // Same as 令和5年度 except for the 令和6年度 OCR print-option copy.
            Action<申告書B, 申告書B> takeOver = (curData, pastData) =>
            {
                kurikoshi.ShinkokuKind = pastData.申告区分;

                // お引っ越しタスクの処理
                kurikoshi.第一表の繰越_R04以降(curData.Page1.AsV100(), pastData.Page1.AsV100());
                kurikoshi.本人該当事項の繰越_R05以降(curData.申告書B_スライディングボード.本人該当事項等_V2_0, pastData.申告書B_スライディングボード.本人該当事項等_V2_0);
                kurikoshi.還付金受取場所の繰越_R05以降(curData.AsV100(), pastData.AsV100());
                kurikoshi.OCR印刷オプションの繰越_R06以降(curData.AsV110(), pastData.AsV110());

                // ナビをデフォルトで上書き
                {
                    for (int id = データベース設定.ナビ設定_StartId; id <= データベース設定.ナビ設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }

                // 帳票設定をデフォルトで上書き
                {
                    for (int id = データベース設定.帳票設定_StartId; id <= データベース設定.帳票設定_EndId; id++)
                    {
                        Func<bool> action = () => bulkDBAccessor.帳票データの削除(id);
                        if (!Execute(action)) break;
                    }
                }
            };

            // 過去データの引っ越し作業に際しては前年度の属性を考慮すること
            if (!過去データの繰越処理_H23Over(data, pastDataAccess, nendo, takeOver))
            {
                return false;
            }

            // Electronic-book on gives the 65万円 option and off gives 55万円, as in the two previous
            // years; the V4 cast is shared with them too.
            Data.申告設定.控除額設定.青色申告特別控除 specialDeduction = (jigyoshoAdapter as IJigyoshoSetteiAdapter_V4).IsDenshiChoboOn
                                                                            ? Data.申告設定.控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける
                                                                            : Data.申告設定.控除額設定.青色申告特別控除._55万円の青色申告特別控除を受ける;
            if (!青色申告特別控除設定を変更(data, specialDeduction))
            {
                return false;
            }
            // Written last, so a failure anywhere above returns false before KBN 202 changes.
            container.Resolve<IPsKessanShoCommonOutputManager>(Resources.決算書共通データ出力マネージャ_青色)
                                .SetKBN(202, data.申告書B.Page1.納税地.種別.HasValue ? 1 : 0);
            return true;

        }


        /// <summary>
        /// Handles 平成22年度, both as the directly selected year and as the last step of a backward
        /// walk from 平成23年度. It reads the older database image rather than report data, falls back
        /// to 平成21年度 data from the accounting system when nothing is stored, and copies a matching
        /// stored image into the existing form.
        /// </summary>
        private bool LoadShinkokushoBData_H22(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, JNendo paramCurrentNendo, int startId)
        {
            // Logs both currentNendo and the year asked for, since they differ when this runs as
            // part of a carry-over.
            log.Debug(string.Format("LoadShinkokushoBData_H22:currentNendo={0}, paramCurrentNendo={1}", currentNendo, paramCurrentNendo));

            // When running 平成27年度 or later and the requested year is before 平成23年度, the old 平成22年度
            // store is not read at all and only the sex field is forced to 女; this ends the
            // backward walk of carry-overs.
            if (currentNendo >= JNendo.平成27年度 && paramCurrentNendo < JNendo.平成23年度)
            {
                // H23以降の新形式のデータがダウンロードされた可能性のある環境から引っ越ししてきた場合
                // 性別はデフォルトの値である「女」に設定する
                data.申告書B.Page1.性別 = Data.申告書BPage1性別.女;
                // true lets the caller's carry-over proceed, so the 平成23年度 form receives values
                // copied from a 平成22年度 default whose sex is 女, and the 平成22年度 range is then
                // deleted.
                return true;
            }

            // Uses ReadData, which goes through データベースからの読み込み instead of the report-data read used
            // from 平成23年度 on.
            var r1 = Execute(() => ReadData<申告書B_DBImage>(startId));

            var dataTmp = r1.Image;

            if (!r1.Result)
            {
                log.Debug("read data failure");
                data.申告書B = Obtato.Kaikei.Shotoku.Data.申告書B.CreateDefault(paramCurrentNendo);

                // If there is no 平成22年度 record, 平成21年度 data from the accounting system is pulled
                // in and the result saved straight away, whether or not that pull found anything.
                過去データの引き継ぎ処理(data);

                // SaveShinkokuBData uses currentNendo's saver, so during a walk from a later year
                // this default is written through that later year's saver and range, not the
                // 平成22年度 one.
                return SaveShinkokuBData(data.申告書B);
            }

            // A stored image with a different data version is not converted; the form in data is
            // saved over it as it stands.
            if (dataTmp.dataVersion != データベース設定.申告書B_データバージョン)
            {
                // Returns the save's result, so a version mismatch followed by a successful save
                // still counts as a successful load.
                return SaveShinkokuBData(data.申告書B);
            }

            log.DebugFormat("データ取得前性別:{0}", data.申告書B.Page1.性別);

            var targetData = data.申告書B;
            // Get申告書B copies into the existing form object, which is why it is passed by ref
            // instead of replaced.
            dataTmp.Get申告書B(ref targetData);

            log.DebugFormat("データ取得後性別:{0}", data.申告書B.Page1.性別);

            return true;
        }

        /// <summary>
        /// Reads from the database-image store; used for the 平成22年度 form and for the display
        /// settings.
        /// </summary>
        private ReadDataImage<T> ReadData<T>(int id) where T : new()
        {
            // Image is preset to a new T so callers still get a non-null object on failure, unless
            // the accessor overwrites the out parameter with null.
            ReadDataImage<T> readDataImage = new ReadDataImage<T>() { Image = new T() };
            readDataImage.Result = bulkDBAccessor.データベースからの読み込み<T>(id, out readDataImage.Image);
            return readDataImage;
        }

        /// <summary>
        /// Same pattern as ReadData but through the report-data store; used for forms from 平成23年度
        /// on, report selection and navigation.
        /// </summary>
        private ReadDataImage<T> ReadChohyoData<T>(int id) where T : new()
        {
            ReadDataImage<T> readDataImage = new ReadDataImage<T>() { Image = new T() };
            readDataImage.Result = bulkDBAccessor.帳票データの読み込み<T>(id, out readDataImage.Image);
            return readDataImage;
        }

        /// <summary>
        /// Pulls page-one and dependent data of 平成21年度 from the accounting adapter into the current
        /// form, then asks the adapter to delete its copy. Returns false without touching data when
        /// the adapter reports nothing, and the caller then saves the untouched default.
        /// </summary>
        private bool 過去データの引き継ぎ処理(Obtato.Kaikei.Shotoku.Data.所得税申告書 data)
        {
            ThrowIfDisposed();

            // 第１表と扶養データの受け取りバッファを用意
            // 各登録処理で使った部分だけを無理やり正しくデータを合わせて
            // 登録をしていると不具合が出るのでここでは概形のみ引き継ぐこととする
            Shinkokusho1Rec dataH21Page1 = new Shinkokusho1Rec();
            FuyoJohoRec dataH21Fuyo = new FuyoJohoRec();

            // 平成２１年度データを取りだす
            // データがなければ終了する
            if (!Execute(() => ksbAdapter.GetShinkokushoDataH21(dataH21Page1, dataH21Fuyo)))
            {
                return false;
            }

            // 第一表の各データを引き継ぐ
            平成21年度の第一表データ引継(data, dataH21Page1);

            // 扶養データの引継
            平成21年度の扶養データ引継(data, dataH21Fuyo);

            // 平成２１年度データを削除する
            Execute(() => ksbAdapter.DeleteShinkokushoDataH21());

            // true even when the delete call reports failure, because that Execute result is not
            // checked.
            return true;
        }

        /// <summary>
        /// Copies the header of page one field by field and hands the coded fields (address type, 1
        /// January address, sex, phone type) to the helpers below; fields with no counterpart keep
        /// the default form's values.
        /// </summary>
        private static void 平成21年度の第一表データ引継(Obtato.Kaikei.Shotoku.Data.所得税申告書 data,
                                                Shinkokusho1Rec dataH21)
        {
            // 情報領域部分の書き換え
            Obtato.Kaikei.Shotoku.Data.申告書BPage1 page1 = data.申告書B.Page1;
            page1.税務署長 = dataH21.KSB_1HDR_ZEIMUSHO;

            // 納税地の住所区分
            第一表住所区分の引き継ぎ(dataH21, page1);

            page1.郵便番号_郵便区番号 = dataH21.KSB_1HDR_ZIPCODE_1;
            page1.郵便番号_町域番号 = dataH21.KSB_1HDR_ZIPCODE_2;

            第一表1月1日住所引き継ぎ(dataH21, page1);

            第一表性別引き継ぎ(dataH21, page1);

            page1.世帯主氏名.Value = dataH21.KSB_1HDR_SETAINUSHI;
            page1.続柄.Value = dataH21.KSB_1HDR_TSUZUKIGARA;
            page1.生年月日 = dataH21.KSB_1HDR_BIRTHDAY;

            第一表電話番号区分引き継ぎ(dataH21, page1);

            // The two written-notice flags of the tax accountant section map one to one.
            page1.第30条_書面届出有 = dataH21.KSB_1ZEIRISHI_SHOMEN_30;
            page1.第33条_書面届出有 = dataH21.KSB_1ZEIRISHI_SHOMEN_33_2;
        }

        /// <summary>
        /// Maps the three known address types; for example Jimusho becomes 事務所.
        /// </summary>
        private static void 第一表住所区分の引き継ぎ(Shinkokusho1Rec dataH21, Obtato.Kaikei.Shotoku.Data.申告書BPage1 第一表)
        {
            if (dataH21.KSB_1HDR_ADDRTYPE == KakuteibDef.KsbAddrType.Kyosho)
            {
                第一表.納税地.種別 = Data.申告書BPage1納税地種別.居所など;
            }
            else if (dataH21.KSB_1HDR_ADDRTYPE == KakuteibDef.KsbAddrType.Jimusho)
            {
                第一表.納税地.種別 = Data.申告書BPage1納税地種別.事務所;
            }
            else if (dataH21.KSB_1HDR_ADDRTYPE == KakuteibDef.KsbAddrType.Jigyosho)
            {
                第一表.納税地.種別 = Data.申告書BPage1納税地種別.事業所;
            }
            else
            {
                // Any address type other than the three mapped ones clears the tax-place type to
                // null.
                第一表.納税地.種別 = null;
            }
        }

        /// <summary>
        /// When the flag says the address is the same, only the edit flag is cleared and both
        /// address lines keep what the form already held; otherwise both lines are copied and
        /// editing is switched on.
        /// </summary>
        private static void 第一表1月1日住所引き継ぎ(Shinkokusho1Rec dataH21, Obtato.Kaikei.Shotoku.Data.申告書BPage1 第一表)
        {
            if (dataH21.KSB_1HDR_BOPADDR_EQU)
            {
                // 同一住所の場合
                第一表.平成XX年1月1日の住所_編集 = false;
            }
            else
            {
                第一表.平成XX年1月1日の住所_編集 = true;
                第一表.平成XX年1月1日の住所_上段.Value = dataH21.KSB_1HDR_BOPADDR_1;
                第一表.平成XX年1月1日の住所_下段.Value = dataH21.KSB_1HDR_BOPADDR_2;
            }
        }

        private static void 第一表性別引き継ぎ(Shinkokusho1Rec dataH21, Obtato.Kaikei.Shotoku.Data.申告書BPage1 第一表)
        {
            // An unknown sex value leaves the existing field as it was, unlike the other mappings
            // which fall back to a default.
            if (dataH21.KSB_1HDR_SEX == KakuteibDef.KsbSexType.Male)
            {
                第一表.性別 = Data.申告書BPage1性別.男;
            }
            else if (dataH21.KSB_1HDR_SEX == KakuteibDef.KsbSexType.Female)
            {
                第一表.性別 = Data.申告書BPage1性別.女;
            }
        }

        /// <summary>
        /// Example: Kinmusaki becomes 勤務先; Keitai becomes 携帯.
        /// </summary>
        private static void 第一表電話番号区分引き継ぎ(Shinkokusho1Rec dataH21, Obtato.Kaikei.Shotoku.Data.申告書BPage1 第一表)
        {
            if (dataH21.KSB_1HDR_TELKBN == KakuteibDef.KsbTelType.Keitai)
            {
                第一表.電話番号種別 = Data.申告書BPage1電話番号種別.携帯;
            }
            else if (dataH21.KSB_1HDR_TELKBN == KakuteibDef.KsbTelType.Kinmusaki)
            {
                第一表.電話番号種別 = Data.申告書BPage1電話番号種別.勤務先;
            }
            else
            {
                // Any telephone type other than the two mapped ones becomes a home phone.
                第一表.電話番号種別 = Data.申告書BPage1電話番号種別.自宅;
            }
        }

        /// <summary>
        /// Fills the dialog's personal-item section, the spouse and ten dependents; the personal
        /// items come from the KSB_FUYOU_1 fields, the spouse from KSB_FUYOU_2 and the dependents
        /// from the indexed KSB_FUYOU_3 accessors.
        /// </summary>
        private static void 平成21年度の扶養データ引継(Obtato.Kaikei.Shotoku.Data.所得税申告書 data,
                                                FuyoJohoRec dataH21)
        {
            var target = data.申告書B.申告書B_ダイアログ.本人該当事項等;
            target.本人該当事項.寡婦控除 = dataH21.KSB_FUYOU_1_KAFU;
            target.本人該当事項.特別の寡婦 = dataH21.KSB_FUYOU_1_TOKUTEIKAFU;

            扶養データ要因引き継ぎ(dataH21, target);

            target.本人該当事項.勤労学生控除 = dataH21.KSB_FUYOU_1_GAKUSEI;
            target.本人該当事項.学校名 = dataH21.KSB_FUYOU_1_GAKKOU;
            target.本人該当事項.障害者区分 = Get障害者区分(dataH21.KSB_FUYOU_1_SHOUGAITYPE);

            target.配偶者.氏名.Value = dataH21.KSB_FUYOU_2_NAME;
            target.配偶者.生年月日 = dataH21.KSB_FUYOU_2_BIRTHDAY;
            target.配偶者.控除対象 = dataH21.KSB_FUYOU_2_KOJO;
            target.配偶者.同居 = dataH21.KSB_FUYOU_2_DOUKYO;
            target.配偶者.障害者区分 = Get障害者区分(dataH21.KSB_FUYOU_2_SHOUGAITYPE);

            // Exactly ten dependent slots are copied; target.扶養親族 must hold at least ten entries
            // or this throws.
            for (int i = 0; i < 10; i++)
            {
                target.扶養親族[i].氏名.Value = dataH21.get_KSB_FUYOU_3_NAME(i);
                target.扶養親族[i].生年月日 = dataH21.get_KSB_FUYOU_3_BIRTHDAY(i);
                target.扶養親族[i].続柄.Value = dataH21.get_KSB_FUYOU_3_TSUZUKIGARA(i);
                target.扶養親族[i].同居 = dataH21.get_KSB_FUYOU_3_DOUKYO(i);
                target.扶養親族[i].老親等 = dataH21.get_KSB_FUYOU_3_ROUSHIN(i);
                // The FuyoJohoRec indexer supplies the i-th dependent's disability type, while
                // every other dependent field uses a get_ accessor.
                target.扶養親族[i].障害者区分 = Get障害者区分(dataH21[i]);
            }
        }

        /// <summary>
        /// Maps four known causes; any other value becomes 指定なし.
        /// </summary>
        private static void 扶養データ要因引き継ぎ(FuyoJohoRec dataH21, Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ本人該当事項等 dialog)
        {
            if (dataH21.KSB_FUYOU_1_YOUIN == KakuteibDef.KsbKyType.Shibets)
            {
                dialog.本人該当事項.要因 = Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.死別;
            }
            else if (dataH21.KSB_FUYOU_1_YOUIN == KakuteibDef.KsbKyType.Rikon)
            {
                dialog.本人該当事項.要因 = Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.離婚;
            }
            else if (dataH21.KSB_FUYOU_1_YOUIN == KakuteibDef.KsbKyType.SeishiFumei)
            {
                dialog.本人該当事項.要因 = Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.生死不明;
            }
            else if (dataH21.KSB_FUYOU_1_YOUIN == KakuteibDef.KsbKyType.Mikikan)
            {
                dialog.本人該当事項.要因 = Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.未帰還;
            }
            else
            {
                dialog.本人該当事項.要因 = Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.指定なし;
            }
        }

        /// <summary>
        /// Shared by the self, spouse and dependent mappings; Tokubetsu gives 特別障害者, Ippan gives
        /// その他障害者, and every other value gives なし.
        /// </summary>
        private static Obtato.Kaikei.Shotoku.Data.障害者区分 Get障害者区分(KakuteibDef.KsbShougaiType oldType)
        {
            if (oldType == KakuteibDef.KsbShougaiType.Tokubetsu)
            {
                return Data.障害者区分.特別障害者;
            }
            else if (oldType == KakuteibDef.KsbShougaiType.Ippan)
            {
                return Data.障害者区分.その他障害者;
            }
            return Data.障害者区分.なし;
        }
        #endregion LoadShinkokuBDataImpl 

        #region SaveShinkokuBData

        /// <summary>
        /// Writes the chosen blue-return special deduction into the form's settings and pushes it
        /// to the blue-return output manager resolved by name. Called only from the 令和2年度 and later
        /// carry-overs, after their save has succeeded.
        /// </summary>
        private bool 青色申告特別控除設定を変更(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定.青色申告特別控除 控除設定)
        {
            IPsKessanShoCommonOutputManager psKessanShoManager =
                container.Resolve<IPsKessanShoCommonOutputManager>(Resources.決算書共通データ出力マネージャ_青色);

            // When no blue-return output manager is registered the deduction setting is left
            // unchanged and false is returned.
            if (psKessanShoManager != null)
            {
                // The property's name mentions 65万円, but it holds whichever option is passed, the
                // 55万円 one included.
                data.控除額設定.青色申告特別控除_65万円の = 控除設定;

                // KBN 100 receives the enum's integer value, so reordering 青色申告特別控除 changes what
                // is stored.
                psKessanShoManager.SetKBN(100, (int)data.控除額設定.青色申告特別控除_65万円の);
                psKessanShoManager.Update();

                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Public entry point and also the save step of every carry-over; it uses currentNendo's
        /// saver and id range, whatever year the form was built for.
        /// </summary>
        public bool SaveShinkokuBData(Obtato.Kaikei.Shotoku.Data.申告書B data)
        {
            ThrowIfDisposed();

            bool result = false;

            ShinkokuBDataAccess shinkokuBDataAccess;
            if (shinkokuBDataAccessCollection.TryGetValue(currentNendo, out shinkokuBDataAccess))
            {
                // A year missing from the table returns false without saving; Version must be set
                // first or the getter path is not hit and currentNendo stays 0.
                result = shinkokuBDataAccess.SaveDataAction(data, currentNendo);
            }
            return result;
        }

        #region SaveShinkokuBDataImpl

        /// <summary>
        /// Saver for 平成25年度 and every later year. StartId and EndId come from the table entry for
        /// paramCurrentNendo, which SaveShinkokuBData passes as currentNendo, so the key is the one
        /// it has just found.
        /// </summary>
        private bool SaveShinkokushoBData_H25(Obtato.Kaikei.Shotoku.Data.申告書B data, JNendo paramCurrentNendo)
        {
            // スライディングボードの取り込み用過去データを迂回させるために生成する
            申告書B_スライディングボード_V3_0 sliding30 = data.申告書B_スライディングボード.AsV30();
            // When AsV30 gives null, the reset is skipped and the form is saved as it is.
            if (sliding30 != null)
            {
                // The import buffers are replaced with empty objects before saving so
                // previous-year import data is not persisted; this mutates the caller's form.
                sliding30.取り込み用過去データ.Shotoku = new Data.申告書BShotoku();
                sliding30.取り込み用過去データ.Iryouhi = new Data.申告書BIryouhi();
            }

            Func<bool> actionSave = () =>
                    bulkDBAccessor.帳票データの保存<Data.申告書B>(shinkokuBDataAccessCollection[paramCurrentNendo].StartId, shinkokuBDataAccessCollection[paramCurrentNendo].EndId, data);
            // Returns whatever Execute returns for the accessor's save over the whole range.
            return Execute(actionSave);
        }

        /// <summary>
        /// Used only for 平成24年度; its body matches the 平成25年度 saver.
        /// </summary>
        private bool SaveShinkokushoBData_H24(Obtato.Kaikei.Shotoku.Data.申告書B data, JNendo paramCurrentNendo)
        {
            // スライディングボードの取り込み用過去データを迂回させるために生成する
            申告書B_スライディングボード_V3_0 sliding30 = data.申告書B_スライディングボード.AsV30();
            if (sliding30 != null)
            {
                sliding30.取り込み用過去データ.Shotoku = new Data.申告書BShotoku();
                sliding30.取り込み用過去データ.Iryouhi = new Data.申告書BIryouhi();
            }



            Func<bool> actionSave = () =>
                    bulkDBAccessor.帳票データの保存<Data.申告書B>(shinkokuBDataAccessCollection[paramCurrentNendo].StartId, shinkokuBDataAccessCollection[paramCurrentNendo].EndId, data);
            return Execute(actionSave);
        }

        /// <summary>
        /// Used only for 平成23年度; it saves without clearing the sliding board's import buffers.
        /// </summary>
        private bool SaveShinkokushoBData_H23(Obtato.Kaikei.Shotoku.Data.申告書B data, JNendo paramCurrentNendo)
        {
            Func<bool> actionSave = () =>
                    bulkDBAccessor.帳票データの保存<Data.申告書B>(shinkokuBDataAccessCollection[paramCurrentNendo].StartId, shinkokuBDataAccessCollection[paramCurrentNendo].EndId, data);
            return Execute(actionSave);
        }

        /// <summary>
        /// Used only for 平成22年度; the form is converted into the older database image with Set申告書B
        /// and written through the database-image store, the counterpart of ReadData.
        /// </summary>
        private bool SaveShinkokushoBData_H22(Obtato.Kaikei.Shotoku.Data.申告書B data, JNendo paramCurrentNendo)
        {
            申告書B_DBImage img = new 申告書B_DBImage();
            img.Set申告書B(data);

            Func<bool> actionSave = () =>
                    bulkDBAccessor.データベースへの保存<申告書B_DBImage>(shinkokuBDataAccessCollection[paramCurrentNendo].StartId, shinkokuBDataAccessCollection[paramCurrentNendo].EndId, img);
            return Execute(actionSave);
        }

        #endregion

        /// <summary>
        /// Reads one report-selection record at 帳票設定_StartId; on failure a new selection is
        /// returned with 土地建物用作成枚数 set to 1 and the other fields as the constructor leaves them.
        /// </summary>
        public Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 LoadChohyoSetting()
        {

            var r1 = Execute(() => ReadChohyoData<Data.申告設定.帳票選択>(データベース設定.帳票設定_StartId));

            Data.申告設定.帳票選択 chohyo = r1.Image;

            // 読み込みに失敗した場合はデフォルト
            if (!r1.Result)
            {
                return new Data.申告設定.帳票選択()
                {
                    土地建物用作成枚数 = 1,
                };
            }

            return chohyo;
        }

        /// <summary>
        /// Writes the whole report-setting range; the carry-overs delete the same range id by id.
        /// </summary>
        public bool SaveChohyoSetting(Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 data)
        {
            Func<bool> action = () =>
                    bulkDBAccessor.帳票データの保存<Data.申告設定.帳票選択>(データベース設定.帳票設定_StartId, データベース設定.帳票設定_EndId, data);
            return Execute(action);

        }

        /// <summary>
        /// Reads one navigation record at ナビ設定_StartId and returns a new 操作ナビ when the read fails,
        /// as it does after a carry-over has deleted the range.
        /// </summary>
        public Obtato.Kaikei.Shotoku.Data.操作ナビ LoadNavi()
        {

            var r1 = Execute(() => ReadChohyoData<Data.操作ナビ>(データベース設定.ナビ設定_StartId));

            Data.操作ナビ navi = r1.Image;

            // 読み込みに失敗した場合はデフォルト
            if (!r1.Result)
            {
                return new Data.操作ナビ();
            }

            return navi;
        }

        /// <summary>
        /// The save result is discarded, so callers cannot tell whether the navigation state was
        /// written.
        /// </summary>
        public void SaveNavi(Obtato.Kaikei.Shotoku.Data.操作ナビ data)
        {
            Execute(() => bulkDBAccessor.帳票データの保存<Data.操作ナビ>(データベース設定.ナビ設定_StartId, データベース設定.ナビ設定_EndId, data));
        }

        /// <summary>
        /// Copies ten page-one and six page-two print flags from the stored OCR options into the
        /// given form and returns that same form; the minus-sign format is not read back.
        /// </summary>
        public Obtato.Kaikei.Shotoku.Data.申告書B LoadPrintOption(Obtato.Kaikei.Shotoku.Data.申告書B data)
        {
            // GetPrintOption always returns an object, the stored options or a fresh default, and
            // it is disposed after the fields are copied.
            using (Obtato.Kaikei.Shotoku.Models.BizAdapter.PrintOption.KakuteiShinkokuB ksbOption = Execute(() => GetPrintOption()))
            {
                data.Page1.OCR印刷オプション.年度確定区分 = ksbOption.bPrintNendo_1;
                data.Page1.OCR印刷オプション.住所 = ksbOption.bPrintJusho_1;
                data.Page1.OCR印刷オプション.氏名 = ksbOption.bPrintShimei_1;
                data.Page1.OCR印刷オプション.屋号 = ksbOption.bPrintYago_1;
                data.Page1.OCR印刷オプション.電話番号 = ksbOption.bPrintDenwaBango;
                data.Page1.OCR印刷オプション.番号 = ksbOption.bPrintBango_1;
                data.Page1.OCR印刷オプション.基礎控除額 = ksbOption.bPrintKisoKojo;
                data.Page1.OCR印刷オプション.予定納税額 = ksbOption.bPrintYoteiNozei;
                data.Page1.OCR印刷オプション.種類 = ksbOption.bPrintShurui;
                data.Page1.OCR印刷オプション.税理士名 = ksbOption.bPrintZeirishi;

                data.Page2Main.OCR印刷オプション.年度 = ksbOption.bPrintNendo_2;
                data.Page2Main.OCR印刷オプション.番号 = ksbOption.bPrintBango_2;
                data.Page2Main.OCR印刷オプション.住所 = ksbOption.bPrintJusho_2;
                data.Page2Main.OCR印刷オプション.屋号 = ksbOption.bPrintYago_2;
                data.Page2Main.OCR印刷オプション.氏名 = ksbOption.bPrintShimei_2;
                data.Page2Main.OCR印刷オプション.扶養控除の内訳 = ksbOption.bPrintFuyoKojo;
            }

            return data;
        }

        /// <summary>
        /// Fills a new option object through the print adapter; on success that object is returned
        /// and the caller owns and disposes it.
        /// </summary>
        private Obtato.Kaikei.Shotoku.Models.BizAdapter.PrintOption.KakuteiShinkokuB GetPrintOption()
        {
            KakuteiShinkokuB ksbOption = new KakuteiShinkokuB();

            if (printAdapter.GetKakuteiShinkokuBOption(
                        Resources.KsbOptionName,
                        Resources.KsbOCRRFDName,
                        ksbOption))
            {
                return ksbOption;
            }

            // The instance filled by a failed read is discarded so partially read options never
            // reach the caller.
            ksbOption.Dispose();
            return new KakuteiShinkokuB();
        }

        /// <summary>
        /// Builds a fresh option object holding the minus-sign format and the same sixteen flags
        /// LoadPrintOption reads, then writes it under the same two resource names.
        /// </summary>
        public bool SavePrintOption(Obtato.Kaikei.Shotoku.Data.申告書B data, MinusSignType minusType)
        {
            KakuteiShinkokuB option = new KakuteiShinkokuB();

            // Only the triangle (△) is stored as the white triangle; every other minus-sign type is
            // stored as the minus sign.
            option.MinusValueFormat = (minusType == MinusSignType.Triangle) ? MinusValueFormatType.WhiteTriangle : MinusValueFormatType.Minus;

            option.bPrintNendo_1 = data.Page1.OCR印刷オプション.年度確定区分;
            option.bPrintJusho_1 = data.Page1.OCR印刷オプション.住所;
            option.bPrintShimei_1 = data.Page1.OCR印刷オプション.氏名;
            option.bPrintYago_1 = data.Page1.OCR印刷オプション.屋号;
            option.bPrintDenwaBango = data.Page1.OCR印刷オプション.電話番号;
            option.bPrintBango_1 = data.Page1.OCR印刷オプション.番号;
            option.bPrintKisoKojo = data.Page1.OCR印刷オプション.基礎控除額;
            option.bPrintYoteiNozei = data.Page1.OCR印刷オプション.予定納税額;
            option.bPrintShurui = data.Page1.OCR印刷オプション.種類;
            option.bPrintZeirishi = data.Page1.OCR印刷オプション.税理士名;

            option.bPrintNendo_2 = data.Page2Main.OCR印刷オプション.年度;
            option.bPrintBango_2 = data.Page2Main.OCR印刷オプション.番号;
            option.bPrintJusho_2 = data.Page2Main.OCR印刷オプション.住所;
            option.bPrintYago_2 = data.Page2Main.OCR印刷オプション.屋号;
            option.bPrintShimei_2 = data.Page2Main.OCR印刷オプション.氏名;
            option.bPrintFuyoKojo = data.Page2Main.OCR印刷オプション.扶養控除の内訳;

            // Returns Execute's result for the adapter write.
            return Execute(() => printAdapter.SetKakuteiShinkokuBOption(Resources.KsbOptionName,
                                                            Resources.KsbOCRRFDName,
                                                            option));
        }

        /// <summary>
        /// Reads the display settings from the database-image store; when nothing is stored,
        /// defaults come from the accounting adapters before the values are copied into a new 表示設定.
        /// </summary>
        public Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 LoadDisplaySetting()
        {
            ThrowIfDisposed();

            var r1 = Execute(() => ReadData<表示設定_DBImage>(データベース設定.申告設定_StartId));
            表示設定_DBImage display = r1.Image;

            if (!r1.Result)
            {
                // デフォルトの設定（会計期間）は会計ソフトから移管したデータを引き継ぐ

                display.SetDefault(ksbAdapter, jigyoshoAdapter);
            }

            // Convert runs on both the stored and the defaulted settings.
            display.Convert(ksbAdapter, jigyoshoAdapter);

            // Only the listed fields are exposed; the stored 保存年度ID is not copied out.
            return new Data.申告設定.表示設定()
            {
                会計期間_自 = display.会計期間_自,
                会計期間_至 = display.会計期間_至,
                マイナス値の表示 = display.マイナス値の表示,
                不動産所得用紙貸借空欄印刷設定 = display.不動産所得用紙貸借空欄印刷設定,
                提出日 = display.提出年月日,

                携帯電話番号1 = display.携帯電話番号_市外局番,
                携帯電話番号2 = display.携帯電話番号_市内局番,
                携帯電話番号3 = display.携帯電話番号_加入者番号
            };
        }

        /// <summary>
        /// Builds a new image from the given settings and writes the whole 申告設定 range; the adapter
        /// call for the year id is made outside Execute.
        /// </summary>
        public bool SaveDisplaySetting(Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 data)
        {
            ThrowIfDisposed();

            表示設定_DBImage display = new 表示設定_DBImage();

            display.会計期間_自 = data.会計期間_自;
            display.会計期間_至 = data.会計期間_至;
            display.マイナス値の表示 = data.マイナス値の表示;
            display.不動産所得用紙貸借空欄印刷設定 = data.不動産所得用紙貸借空欄印刷設定;
            display.提出年月日 = data.提出日;
            // The saving year id is stored with the settings alongside the user values.
            display.保存年度ID = ksbAdapter.GetCurrentNendoId();

            display.携帯電話番号_市外局番 = data.携帯電話番号1;
            display.携帯電話番号_市内局番 = data.携帯電話番号2;
            display.携帯電話番号_加入者番号 = data.携帯電話番号3;

            return Execute(() => bulkDBAccessor.データベースへの保存<表示設定_DBImage>(データベース設定.申告設定_StartId, データベース設定.申告設定_EndId, display));

        }

        /// <summary>
        /// Needs the version numbers set beforehand, since with both at their default of 0 the
        /// property returns true without any query.
        /// </summary>
        public bool IsExistPastYearData
        {
            get
            {
                ThrowIfDisposed();

                // Before accounting system 25.1 the question cannot be asked, so past data is
                // assumed to exist; the cast to IKsbShinkokushoAdapter_V2 relies on that version
                // check.
                return (!isAvailableIsExistPastYearData)
                    || Execute(() => (ksbAdapter as IKsbShinkokushoAdapter_V2).IsExistPastYearData);
            }
        }

        /// <summary>
        /// Disposeです
        /// </summary>
        /// <param name="disposing">disposingがtrueと等しいかどうか</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing after the first.
            if (_disposed)
            {
                return;
            }

            // Only the managed collaborators are released, and only when disposing is true;
            // _disposed is set in both cases.
            if (disposing)
            {
                // Each adapter is cast to IDisposable, so every resolved adapter must implement it
                // or disposal throws.
                if (ksbAdapter != null)
                {
                    ((IDisposable)ksbAdapter).Dispose();
                    ksbAdapter = null;
                }

                if (jigyoshoAdapter != null)
                {
                    ((IDisposable)jigyoshoAdapter).Dispose();
                    jigyoshoAdapter = null;
                }

                if (printAdapter != null)
                {
                    ((IDisposable)printAdapter).Dispose();
                    printAdapter = null;
                }

                if (bulkDBAccessor != null)
                {
                    // The bulk accessor's interface exposes Dispose directly, so no cast is
                    // needed, unlike the three adapters.
                    bulkDBAccessor.Dispose();
                    bulkDBAccessor = null;
                }
            }

            _disposed = true;
        }

        /// <summary>
        /// 年度ごとの申告書Ｂの読み込み・保存処理とデータ範囲
        /// </summary>
        private class ShinkokuBDataAccess
        {
            /// <summary>
            /// Load receives the form, the year and the start id; Save receives only the form and
            /// year and looks up its id range from the table.
            /// </summary>
            public Func<Obtato.Kaikei.Shotoku.Data.所得税申告書, JNendo, int, bool> LoadDataAction;
            public Func<Obtato.Kaikei.Shotoku.Data.申告書B, JNendo, bool> SaveDataAction;

            /// <summary>
            /// StartId and EndId bound an inclusive range: the delete loops and saves cover every
            /// id from StartId through EndId.
            /// </summary>
            public int StartId { get; set; }

            public int EndId { get; set; }
        }

        /// <summary>
        /// 読み込み結果と読み込んだデータ
        /// </summary>
        private class ReadDataImage<T> where T : new()
        {
            /// <summary>
            /// Result reports the accessor's success; Image may still hold the pre-made empty
            /// object when it is false.
            /// </summary>
            public bool Result;
            public T Image;
        }
    }
}
