/*
 * Sets the three shared amount fields of the forestry-income block with DummyMaxDecimal(9),
 * reaching them through the 通算あり所得金額のSBデータ定義 cast.
 */
using System;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    [Serializable]
    public class 山林所得金額の計算_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(申告書B data)
        {
            山林所得金額の計算 item = data.申告書B_スライディングボード.山林所得金額の計算;
            ((通算あり所得金額のSBデータ定義)item).収入金額 = DummyMaxDecimal(9);
            ((通算あり所得金額のSBデータ定義)item).所得金額_通算前 = DummyMaxDecimal(9);
            ((通算あり所得金額のSBデータ定義)item).所得金額_通算後 = DummyMaxDecimal(9);
        }
    }
}
