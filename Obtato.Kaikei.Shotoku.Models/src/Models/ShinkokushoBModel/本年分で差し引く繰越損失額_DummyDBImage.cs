/*
 * Fills an in-memory 申告書B model with dummy carried-forward loss data: three carry-forward year
 * entries, each holding eleven loss-type entries whose amount comes from DummyMaxDecimal(12).
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 本年分で差し引く繰越損失額のsqliteへのダミーデータInsert用クラス
    /// </summary>
    [System.Serializable()]
    public class 本年分で差し引く繰越損失額_DummyDBImage : DummyDataGenerator
    {
        /// <summary>
        /// [Method]    In-Memory申告書Bモデルに対して、ダミー業務用データをセットする
        /// </summary>
        /// <param name="data"> [IN]    in-memory申告書Bデータモデル</param>
        public void Get申告書B(Data.申告書B_V2_0 data)
        {
            var temp = new Data.本年分で差し引く繰越損失額();
            temp.繰越年分 = new System.Collections.ObjectModel.ObservableCollection<Data.本年分で差し引く繰越年分>();
            for (var i = 0; i < 3; i++)
            {
                temp.繰越年分.Add(new Data.本年分で差し引く繰越年分());
                // j runs from 0 through 10 inclusive, so each year entry gets eleven loss-type
                // entries, not ten.
                for (var j = 0; j <= 10; j++)
                {
                    var loss = new Data.本年分で差し引く繰越損失種類()
                        {
                            金額 = DummyMaxDecimal(12),
                        };

                    temp.繰越年分[i].繰越損失種類.Add(loss);
                }
            }
            // Assigning through AsV100() replaces the whole 本年分で差し引く繰越損失額 object instead of
            // merging into any existing value.
            data.AsV100().本年分で差し引く繰越損失額 = temp;
        }
    }
}
