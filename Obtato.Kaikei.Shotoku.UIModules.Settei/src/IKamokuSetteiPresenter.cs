using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// 決算書項目への割り当て（勘定科目）画面のプレゼンタに用意するインターフェイスです。
    /// </summary>
    public interface IKamokuSetteiPresenter
    {
        #region プロパティ

        /// <summary>
        /// The view this presenter drives.
        /// </summary>
        IKamokuSetteiView View
        {
            get;
        }

        勘定科目設定 BindData
        {
            get;
            set;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Loads the accounts assigned to the given statement item into BindData.
        /// </summary>
        void LoadData(string kessanshoKoumoku);

        /// <summary>
        /// Loads the accounts of the given statement item of the real-estate side business.
        /// </summary>
        void LoadDataSub(string kessanshoKoumoku);

        bool Save();

        void ShowHelp();

        #endregion
    }
}
