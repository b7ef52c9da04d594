using System.Collections.Generic;
using System.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    /// <summary>
    /// 不動産所得の収入の内訳ボードのプレゼンター
    /// </summary>
    public interface IFudosanShotokuUchiwakePresenter
    {
        IFudosanShotokuUchiwakeView View { get; }

        bool IsDialogShown { get; }

        bool IsChangeData { get; set; }

        void New(DataRow record);

        void Edit(DataRow record);

        void Delete(List<DataRow> records);

        void Close();

        void ShowHelp();
    }

    /// <summary>
    /// 不動産所得の収入の内訳ボードのビュー
    /// </summary>
    public interface IFudosanShotokuUchiwakeView
    {
        void Initialize(IFudosanShotokuUchiwakePresenter presenter);

        DataView DataSource { get; set; }

        void BringLastRecordIntoView();

        void ReflectItemSelection();
    }
}
