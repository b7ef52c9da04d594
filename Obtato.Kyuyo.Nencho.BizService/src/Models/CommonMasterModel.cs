/*
 * Caches master data for year-end adjustment screens, fetched from an IKyuyoService, and exposes
 * it as change-notifying properties. Construction with a service runs Load, which fetches the
 * common master container, announces nearly every property and appends a placeholder "所属なし"
 * department. Closing-date info and the local-government list load lazily on first read; the other
 * Load* methods refetch one part of the container on request. Every service failure is rethrown as
 * MSG909Exception naming the part that failed. Department lookups walk the tree recursively, depth
 * first. The parameterless constructor loads nothing, so the containers stay null until something
 * assigns them.
 */
using System;
using System.Collections.Generic;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Exceptions;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// 共通マスター
    /// </summary>
    public class CommonMasterModel : NotifyPropertyChangedObject
    {
        #region コンストラクタ宣言

        /// <summary>
        /// 共通マスターモデルクラスのデフォルトコンストラクタです。
        /// </summary>
        public CommonMasterModel()
        {
        }

        /// <summary>
        /// 共通マスターモデルクラスのコンストラクタです。
        /// </summary>
        /// <param name="service">給与サービスのインスタンス</param>
        public CommonMasterModel(IKyuyoService service)
        {
            // The service is stored before Load runs because Load reads it. A fetch failure
            // therefore surfaces from the constructor as MSG909Exception.
            _service = service;
            Load();
        }

        #endregion

        #region フィールド宣言

        /// <summary>
        /// NULL値
        /// </summary>
        public static readonly Int64 NullId;

        /// <summary>
        /// 共通マスターコンテナ
        /// </summary>
        protected CommonMasterContainerData _commonMasterContainerData;
        /// <summary>
        /// 申告書共通マスタコンテナ
        /// </summary>
        protected ShinkokushoCommonMasterContainerData _shinkokushoCommonMasterContainerData;
        /// <summary>
        /// データサービス
        /// </summary>
        protected IKyuyoService _service;

        /// <summary>
        /// 年調画面の種別を保持する
        /// 年調の場合は年調。年末調整状況画面から、退職年調が開かれた場合のみ退職年調
        /// </summary>
        private NenchoViewKind nenchoViewKind;

        #endregion

        #region プロパティ

        /// <summary>
        /// 事業所情報
        /// </summary>
        public virtual CommonMasterContainerData.CompanyInfoData CompanyInfo
        {
            get
            {
                // Reads straight from the container with no null check. On an instance built
                // without a service and never loaded, this throws NullReferenceException.
                return _commonMasterContainerData.CompanyInfo;
            }
        }

        /// <summary>
        /// 部門情報
        /// </summary>
        public virtual CommonMasterContainerData.DepartmentInfoData DepartmentInfo
        {
            get
            {
                return _commonMasterContainerData.部門;
            }
        }

        /// <summary>
        /// 給与規定（計算方法情報）
        /// </summary>
        public virtual CommonMasterContainerData.SalaryPaymentRule PaymentRule
        {
            get
            {
                return _commonMasterContainerData.給与規定;
            }
        }

        /// <summary>
        /// 締日情報
        /// </summary>
        public virtual CommonMasterContainerData.SimeGroupInfoData SimeGroupInfo
        {
            get
            {
                // Lazy load
                if (_commonMasterContainerData.SimeGroupInfo == null)
                {
                    // The fetch also raises a change notification for this same property from
                    // inside its own getter. If the service returns null, every later read calls
                    // the service again.
                    LoadSimeGroupInfo();
                }
                return _commonMasterContainerData.SimeGroupInfo;
            }
        }

        /// <summary>
        /// 支出科目情報
        /// （※年調テーブルの年調金額に連動。年末調整処理の集計時に設定されている支出科目を使用するため、集計が完了していないと空になる）
        /// </summary>
        public virtual CommonMasterContainerData.BudgetAccountInfoData BudgetAccountInfo
        {
            get
            {
                return _commonMasterContainerData.BudgetAccountInfo;
            }
        }

        /// <summary>
        /// 住民税納付先科目情報
        /// PDF画面設定情報.level1～4ONorOFFサンプル情報.住民税納付先科目(').属性 = Ledgerに該当する科目情報。（id, code, name, nameKana, categoryの情報を所持）
        /// </summary>
        public virtual CommonMasterContainerData.ResidentTaxBudgetAccount ResidentTaxBudgetAccountInfo
        {
            get
            {
                return _commonMasterContainerData.ResidentTaxBudgetAccountInfo;
            }
        }

        /// <summary>
        /// 処理中年調年度
        /// </summary>
        public virtual long NenchoYear
        {
            get
            {
                return _commonMasterContainerData.処理中年調年度;
            }
        }

        /// <summary>
        /// 社名
        /// </summary>
        public virtual string CompanyName
        {
            get
            {
                // Goes through CompanyInfo, so it reflects the latest LoadCompanyInfo. That loader
                // announces CompanyName but not CompanyInfo.
                return this.CompanyInfo.社名;
            }
        }

        /// <summary>
        /// Read-only pass-through. Its change is announced only by Notify after a full Load.
        /// </summary>
        public ProductKind 製品グレード
        {
            get { return _commonMasterContainerData.製品グレード; }
        }

        /// <summary>
        /// 市町村リスト
        /// </summary>
        public virtual List<ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData> LocalGovInfos
        {
            get
            {
                // Fetches when either the container or its list is missing. The returned list
                // already ends with the placeholder entry appended by the loader.
                if (_shinkokushoCommonMasterContainerData == null || _shinkokushoCommonMasterContainerData.LocalGovInfos == null)
                {
                    LoadShinkokushoCommonMasterContainerData();
                }
                return _shinkokushoCommonMasterContainerData.LocalGovInfos;
            }
        }

        /// <summary>
        /// 年調画面の種別を保持する
        /// 年調の場合は年調。年末調整状況画面から、退職年調が開かれた場合のみ退職年調
        /// </summary>
        public NenchoViewKind NenchoViewKind
        {
            get { return nenchoViewKind; }
            set
            {
                // There is no equality check, so assigning the current value still raises both
                // notifications. NenchoMode is announced too because it is computed from this
                // value.
                nenchoViewKind = value;
                NotifyPropertyChanged(() => this.NenchoViewKind);
                NotifyPropertyChanged(() => this.NenchoMode);
            }
        }

        /// <summary>
        /// ViewModeから対応する年調モードを取得する
        /// </summary>
        public NenchoModeType NenchoMode
        {
            get
            {
                // Only TaishokuNavi maps to the retirement mode. Every other view kind, including the
                // default value of the enum, falls back to 年調.
                if (this.NenchoViewKind == NenchoViewKind.TaishokuNavi)
                {
                    return NenchoModeType.退職;
                }
                return NenchoModeType.年調;
            }
        }

        #endregion

        #region Load支払いデータ

        /// <summary>
        /// 共通マスター取得処理 
        /// </summary>
        public virtual void Load()
        {
            try
            {
                // Notify runs inside the try. An exception thrown by a change handler is therefore
                // also wrapped as a 共通マスター load failure.
                _commonMasterContainerData = this._service.GetCommonMasterContainerData();
                this.Notify();//プロパティ変更通知
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("共通マスター", ex);
            }
            //[○所属なし]の追加
            AddNoAffiliationDepartment();
        }

        /// <summary>
        /// 事業所情報のロード
        /// </summary>
        internal virtual void LoadCompanyInfo()
        {
            try
            {
                _commonMasterContainerData.CompanyInfo = this._service.GetCompanyInfoData();
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("事業所", ex);
            }
            // This runs only after a successful fetch, because a failure has already thrown.
            this.NotifyPropertyChanged(() => this.CompanyName);
        }

        /// <summary>
        /// 部門情報のロード
        /// </summary>
        internal virtual void LoadDepartment()
        {
            try
            {
                // The placeholder is appended again to the freshly fetched tree. No change
                // notification is raised for DepartmentInfo.
                _commonMasterContainerData.部門 = this._service.GetDepartmentInfoData();
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("部門情報", ex);
            }
            //[○所属なし]の追加
            AddNoAffiliationDepartment();
        }

        /// <summary>
        /// [○所属なし]の追加
        /// </summary>
        private void AddNoAffiliationDepartment()
        {
            // Without a child list at the root, no placeholder is added.
            if (_commonMasterContainerData.部門.子部門 == null)
            {
                return;
            }
            // The placeholder is added only among the root's direct children, at the end, with 階層
            // 1. Its ID is DepartmentModel.NullId, not this class's NullId. Once added,
            // IsExistsDepartment and GetDepartment find it like any real department.
            _commonMasterContainerData.部門.子部門.Add(
                new CommonMasterContainerData.DepartmentInfoData()
                { ID = DepartmentModel.NullId, 部門名称="所属なし", 階層 = 1 });
        }
        

        /// <summary>
        /// 給与規定のロード
        /// </summary>
        internal virtual void LoadPaymentRule()
        {
            try
            {
                // Unlike the other loaders, this raises no change notification for PaymentRule.
                _commonMasterContainerData.給与規定 = this._service.GetPaymentRuleData();
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("給与規定", ex);
            }
        }

        /// <summary>
        /// 締日に関する項目のロード
        /// </summary>
        internal virtual void LoadSimeGroupInfo()
        {
            try
            {
                _commonMasterContainerData.SimeGroupInfo = this._service.GetSimeGroupInfoData();
                // Inside the try, so a handler failure is reported as a SimeGroupInfo load
                // failure.
                this.NotifyPropertyChanged(() => this.SimeGroupInfo);
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("SimeGroupInfo", ex);
            }
        }


        /// <summary>
        /// 支出科目情報のロード
        /// （※年調テーブルの年調金額に連動。年末調整処理の集計時に設定されている支出科目を使用するため、集計が完了していないと空になる）
        /// </summary>
        internal virtual void LoadBudgetAccountInfo()
        {
            try
            {
                _commonMasterContainerData.BudgetAccountInfo = this._service.GetBudgetAccountInfoData();
                this.NotifyPropertyChanged(() => this.BudgetAccountInfo);
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("BudgetAccountInfo", ex);
            }
        }
        /// <summary>
        /// 住民税納付先科目情報のロード
        /// PDF画面設定情報.level1～4ONorOFFサンプル情報.住民税納付先科目(')の属性 = Ledgerに該当する科目情報。（id, code, name, nameKana, categoryの情報を所持）
        /// </summary>
        internal virtual void LoadResidentTaxBudgetAccountInfo()
        {
            try
            {
                _commonMasterContainerData.ResidentTaxBudgetAccountInfo = this._service.GetResidentTaxBudgetAccount();
                this.NotifyPropertyChanged(() => this.ResidentTaxBudgetAccountInfo);
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("ResidentTaxBudgetAccountInfo", ex);
            }
        }

        /// <summary>
        /// マイナンバー情報のロード
        /// </summary>
        internal virtual void LoadCompanyMyNumberInfo()
        {
            try
            {
                _commonMasterContainerData.CompanyMyNumberInfo = this._service.GetCompanyMyNumberInfo();
                // The announced name is MynumberInfo, the property that exposes
                // CompanyMyNumberInfo.
                this.NotifyPropertyChanged(() => this.MynumberInfo);
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("MynumberInfo", ex);
            }
        }

        /// <summary>
        /// 申告書共通マスタコンテナのロード
        /// </summary>
        internal virtual void LoadShinkokushoCommonMasterContainerData()
        {
            try
            {
                _shinkokushoCommonMasterContainerData = this._service.GetShinkokushoCommonMasterContainerData();
                // Unlike the department placeholder, this step is inside the try, so its failures
                // are wrapped with the 市町村リスト message.
                AddNoAffiliationReportDestination();
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("市町村リスト", ex);
            }
        }

        /// <summary>
        /// 市町村リスト（＝提出先リスト）の「○選択なし」追加
        /// </summary>
        private void AddNoAffiliationReportDestination()
        {
            if (_shinkokushoCommonMasterContainerData.LocalGovInfos == null)
            {
                return;
            }
            // The entry uses this class's NullId, empty LevyingNumber and Name, and DispOrder
            // 99999. It is appended once per fetch of the container.
            this._shinkokushoCommonMasterContainerData.LocalGovInfos.Add(new ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData() { ID = NullId, LevyingNumber = "", DispOrder = 99999, Name = "" });
        }

        /// <summary>
        /// マイナンバー情報
        /// </summary>
        public virtual CommonMasterContainerData.CompanyMyNumberInfoType MynumberInfo
        {
            get
            {
                return _commonMasterContainerData.CompanyMyNumberInfo;
            }
        }

        #endregion

        /// <summary>
        /// Sends the 集計範囲 of the cached payment rule as it currently stands, including any
        /// in-memory edits to that object. It raises no notification.
        /// </summary>
        public virtual void SaveCalculationRange()
        {
            try
            {
                _service.SetCalculationRange(this._commonMasterContainerData.給与規定.集計範囲);
            }
            catch (Exception ex)
            {
                throw new MSG909Exception("税額算出対象期間", ex);
            }
        }

        #region 部門の検索

        /// <summary>
        /// 引数で受け取った部門IDの部門が存在するかを判定する。
        /// </summary>
        /// <param name="departmentId">部門Id</param>
        /// <returns>存在する場合true</returns>
        public bool IsExistsDepartment(Int64 departmentId)
        {
            // Returns false instead of throwing while nothing is loaded.
            if (this._commonMasterContainerData == null || this._commonMasterContainerData.部門 == null)
            {
                return false;
            }
            return IsExistsDepartment(departmentId, this._commonMasterContainerData.部門);
        }

        /// <summary>
        /// A depth-first search that checks the node itself before its children and stops at the
        /// first match. Example: root 1 has children 2 (with child 5) and 3. A search for 5 visits
        /// 1, 2 and 5, then returns true without visiting 3.
        /// </summary>
        private bool IsExistsDepartment(Int64 departmentId, CommonMasterContainerData.DepartmentInfoData department)
        {
            if (department.ID == departmentId)
            {
                return true;
            }
            if (department.子部門 == null)
            {
                return false;
            }
            foreach (CommonMasterContainerData.DepartmentInfoData _department in department.子部門)
            {
                if (IsExistsDepartment(departmentId, _department))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// [子部門]の情報の中から部門情報を取得する
        /// </summary>
        /// <param name="idToSearchFor">探索する部門Id</param>
        /// <param name="parentDept">子部門を探索する親部門インスタンス</param>
        /// <returns>部門情報</returns>
        public CommonMasterContainerData.DepartmentInfoData GetDepartmentFromSubDepartment(Int64 idToSearchFor, CommonMasterContainerData.DepartmentInfoData parentDept)
        {
            // The parent itself is never compared; only its descendants are, in pre-order. If two
            // departments share an ID, the one met first in that order is returned.
            if (parentDept.子部門 == null)
            {
                return null;
            }
            foreach (CommonMasterContainerData.DepartmentInfoData childDpt in parentDept.子部門)
            {
                if (childDpt.ID == idToSearchFor)
                {
                    return childDpt;
                }
                CommonMasterContainerData.DepartmentInfoData serachedDept = GetDepartmentFromSubDepartment(idToSearchFor, childDpt);
                if (serachedDept != null)
                {
                    return serachedDept;
                }
            }
            //同等の部門が見つからなかった場合
            return null;

        }
        /// <summary>
        /// 引数で受け取った部門IDで部署情報を取得する。
        /// </summary>
        /// <param name="departmentId">部門Id</param>
        /// <returns>部門情報</returns>
        public CommonMasterContainerData.DepartmentInfoData GetDepartment(Int64 departmentId)
        {
            if (_commonMasterContainerData == null)
            {
                return null;
            }
            CommonMasterContainerData.DepartmentInfoData departmentInfo = this._commonMasterContainerData.部門;
            if (departmentInfo == null)
            {
                return null;
            }
            //引数で渡された部門IDが最上位部門のIDと同じだった場合
            if (departmentInfo.ID == departmentId)
            {
                return departmentInfo;
            }
            return GetDepartmentFromSubDepartment(departmentId, departmentInfo);
        }

        /// <summary>
        /// 指定された部門の[子部門]の情報の中からIDを取得
        /// 指定された部門は含まない
        /// </summary>
        /// <param name="targetDept">子部門を探索する部門インスタンス</param>
        /// <returns>IDのリスト 1つもなかった場合は空リストを返す</returns>
        public List<Int64> GetSubDepartmentIdList(CommonMasterContainerData.DepartmentInfoData targetDept)
        {
            // Collects every descendant ID in pre-order, excluding the target. Example: children A
            // (with child C) and B give [A, C, B]. For the root, the list includes the placeholder
            // department's ID.
            List<Int64> list = new List<Int64>();

            if (targetDept == null || targetDept.子部門 == null)
            {
                return list;
            }

            foreach (CommonMasterContainerData.DepartmentInfoData childDpt in targetDept.子部門)
            {
                list.Add(childDpt.ID);

                // 孫も含めて再帰を使って取得
                list.AddRange(GetSubDepartmentIdList(childDpt));
            }

            return list;
        }


        /// <summary>
        /// 指定された部門の[子部門]の情報の中からIDを取得
        /// 指定された部門は含まない
        /// </summary>
        /// <param name="deptId">子部門を探索する部門Id</param>
        /// <returns>IDのリスト 1つもなかった場合は空リストを返す</returns>
        public List<Int64> GetSubDepartmentIdList(Int64 deptId)
        {
            List<Int64> list = new List<Int64>();
            // An ID that is not in the tree, or a call before loading, yields an empty list rather
            // than null.
            CommonMasterContainerData.DepartmentInfoData targetDept = this.GetDepartment(deptId);

            if (targetDept == null)
            {
                return list;
            }

            // 指定された部門の下に属するIDを再帰を使って取得
            list.AddRange(GetSubDepartmentIdList(targetDept));
            return list;
        }

        #endregion

        /// <summary>
        /// 指定されたIDの提出先情報を返す
        /// </summary>
        /// <param name="id">提出先のID</param>
        /// <returns>提出先情報</returns>
        public virtual ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData FindLocalGovInfo(Int64 id)
        {
            // Reading LocalGovInfos may trigger the lazy fetch first. List.Find returns the type's
            // default value when no entry matches.
            return this.LocalGovInfos.Find(p => p.ID == id);
        }

        /// <summary>
        /// Announces every public property except MynumberInfo. A listener that reads SimeGroupInfo
        /// or LocalGovInfos in response can trigger their lazy loads from here.
        /// </summary>
        private void Notify()
        {
            this.NotifyPropertyChanged(() => this.BudgetAccountInfo);
            this.NotifyPropertyChanged(() => this.CompanyInfo);
            this.NotifyPropertyChanged(() => this.CompanyName);
            this.NotifyPropertyChanged(() => this.DepartmentInfo);
            this.NotifyPropertyChanged(() => this.LocalGovInfos);
            NotifyPropertyChanged(() => this.NenchoMode);
            NotifyPropertyChanged(() => this.NenchoViewKind);
            this.NotifyPropertyChanged(() => this.NenchoYear);
            this.NotifyPropertyChanged(() => this.PaymentRule);
            this.NotifyPropertyChanged(() => this.ResidentTaxBudgetAccountInfo);
            this.NotifyPropertyChanged(() => this.SimeGroupInfo);
            this.NotifyPropertyChanged(() => this.製品グレード);
        }
    }
}
