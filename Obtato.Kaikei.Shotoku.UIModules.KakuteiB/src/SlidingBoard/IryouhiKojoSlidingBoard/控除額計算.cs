/*
 * Works out the medical deduction on a separate copy of the return, so that edits do not reach the
 * live data. Update copies the view model's notice amounts and every row into that copy, runs
 * 各所得の金額_医療費の明細書Model.SumUp, and returns the deduction and the warning to the view model.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard
{
    using Microsoft.Practices.Unity;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Models;
    using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

    /// <summary>
    /// 控除額計算とかをやってくれる
    /// </summary>
    public class 控除額計算
    {
        /// <summary>
        /// 他に影響を与えないようにデタッチした所得税申告書データ
        /// </summary>
        private 所得税申告書_V2_0 _cloneData;

        /// <summary>
        /// 医療費の明細書モデル
        /// </summary>
        private 各所得の金額_医療費の明細書Model _iryouhiModel = new 各所得の金額_医療費の明細書Model();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        public 控除額計算(IUnityContainer container)
        {
            var 申告書Bmodel = (container.Resolve<所得税申告書_Model>().Instance(typeof(申告書B_Model)) as 申告書B_Model);
            // The copy is taken only once, so later changes to the live return are not seen here.
            this._cloneData = 申告書Bmodel.CloneForDialog(container.Resolve<所得税申告書_V2_0>()) as 所得税申告書_V2_0;
        }

        /// <summary>
        /// ViewModelを元にゴリゴリする
        /// </summary>
        /// <param name="viewModel">IryouhiKojoModel</param>
        public void Update(IryouhiKojoModel viewModel)
        {
            var kaku = this._cloneData.申告書B.AsV20();
            var data = kaku.Iryouhi.AsV90();

            // 集計処理で使用する値を取得
            data.セルフメディケーション税制の適用を受ける = viewModel.セルフメディケーション税制の適用を受ける;
            data.医療費通知_額 = viewModel.医療費通知_額;
            data.医療費通知_支払った額 = viewModel.医療費通知_支払った額;
            data.医療費通知_補填される金額 = viewModel.医療費通知_補填される金額;

            // 医療費/購入品
            data.明細.Clear();
            // Unlike UpdateOriginal, rows are not filtered by IsEmpty and Order is not set, so
            // blank padding rows are passed in as well.
            foreach (var item in viewModel.医療費リスト)
            {
                data.明細.Add(item.To申告書BIryouhi明細_V7_0());
            }
            foreach (var item in viewModel.購入費リスト)
            {
                data.明細.Add(item.To申告書BIryouhi明細_V7_0());
            }

            // SumUp runs on the copied section, with null as its second argument.
            this._iryouhiModel.SumUp(kaku, null);
            // A null deduction is shown as 0.
            viewModel.医療費控除額 = data.G_医療費控除額 == null ? 0m : data.G_医療費控除額.Value;
            viewModel.Warning = data.Warning;
        }
    }  // class 控除額計算
}
