/*
 * Builds one EDataRecord per employee and then maps each one through EDataFile. Create must run
 * before formatters read Records. Load clears the list and refills it from the container-resolved
 * employees, common master and withholding-slip model collection. Create then hands each record,
 * in ascending employee-code order, to EDataFile.MappingRecord together with the args and logger.
 * Load and GetCommonMaster are virtual, so a subclass can supply records or master data without
 * the container.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	/// <summary>
	/// 電子化用ファイル出力処理で出力するデータのレコード群
	/// </summary>
	public class EDataSource
	{
		protected IUnityContainer container;

		/// <summary>
		/// 処理結果のデータ
		/// </summary>
		public IList<EDataRecord> Records { get; protected set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="container">依存性解決のためのコンテナのオブジェクト</param>
		public EDataSource(IUnityContainer container)
		{
			this.container = container;
			Records = new List<EDataRecord>();
		}

		/// <summary>
		/// 新しいレコード群を作ります。
		/// </summary>
		/// <param name="args">引数</param>
		/// <param name="logger">ロガー</param>
		public void Create(EDataFileWriterArgs args, EDataLogger logger)
		{
			Load();
			CommonMasterModel commonMaster = GetCommonMaster();
			EDataFile eDataFile = new EDataFile();
			foreach (EDataRecord rec in Records.OrderBy(rec => rec.EmployeeModel.Code))	// 社員コード昇順
			{
				eDataFile.MappingRecord(args, commonMaster, rec, logger);
			}
		}

		protected virtual void Load()
		{
			Records.Clear();
			CommonMasterModel commonMaster = GetCommonMaster();

			// 給与支払報告書(給与支払報告書提出市区町村設定情報選択内容)
			IDictionary<long, ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData> localGovInfoDict = new Dictionary<long, ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData>();
			foreach (var localGovInfo in commonMaster.LocalGovInfos)
			{
				localGovInfoDict.Add(localGovInfo.ID, localGovInfo);
			}

			// 源泉徴収票モデルコレクション
			var gensenChoshuhyoModelCollection = new GensenChoshuhyoModelCollection(this.container, commonMaster);
			gensenChoshuhyoModelCollection.InitializeForEDataFile();
			
			foreach (EmployeeModel em in container.Resolve<EmployeeModelManager>().GetEmployeeModelsAll())
			{
				// 給与支払報告書(給与支払報告書提出市区町村設定情報選択内容)
				long localGovInfoId = em.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.PaymentReportDestinationId;

				// 源泉徴収票情報
				var gensenChoshuhyoModel = new GensenChoshuhyoModel(container, em, gensenChoshuhyoModelCollection, new GensenChoshuhyoInfoData());
				
				// Each employee's PaymentReportDestinationId must be a key of localGovInfoDict.
				// Otherwise the indexer throws KeyNotFoundException and Load stops, leaving only
				// the records added before that employee.
				EDataRecord rec = new EDataRecord
				{
					EmployeeModel = em,
					LocalGovInfo = localGovInfoDict[localGovInfoId],
					GensenChoshuhyoModel = gensenChoshuhyoModel
				};
				rec.GensenChoshuhyoModel.UpdateProperties(false);
				Records.Add(rec);
			}
		}

		protected virtual CommonMasterModel GetCommonMaster()
		{
			return container.Resolve<CommonMasterModel>();
		}
	}
}
