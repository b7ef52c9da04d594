/*
 * Declares the monthly-settings presenter contract: the view binds to BindData, LoadData loads it
 * for the kessanshoKoumoku key it is given, and Save and ShowHelp act on that data.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// 月別設定画面のプレゼンタに用意するインターフェイスです。
    /// </summary>
    public interface ITsukibetsuSetteiPresenter
    {
        #region プロパティ

        ITsukibetsuSetteiView View
        {
            get;
        }

        Data.月別売上勘定科目設定 BindData
        {
            get;
            set;
        }

        #endregion

        #region メソッド

        void LoadData(string kessanshoKoumoku);

        void Save();

        void ShowHelp();

        #endregion
    }
}
