using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 給与所得Model(年金等控除計算前)
    /// </summary>
    public class 給与所得_年金等計算前_Model : 給与所得Base_Model
    {
        /// <summary>
        /// 所得金額調整控除(公的年金等)を計算結果Modelで設定されていた場合はクリア
        /// </summary>
        /// <param name="data">申告書B</param>
        protected override void 所得金額調整控除_年金等(申告書B_V2_0 data)
        {
            //「所得金額調整控除(公的年金等)」を計算結果Modelで設定されていた場合はクリア
            data.申告書B_スライディングボード.AsV90().給与所得の金額.所得金額調整控除額_年金等 = null;
        }
    }
}
