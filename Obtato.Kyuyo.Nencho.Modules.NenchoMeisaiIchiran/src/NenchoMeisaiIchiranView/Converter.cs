/*
 * Turns a bool bound value into a grid field row or column index taken from a two-number converter
 * parameter such as "2,5". The base class checks the input and parses the parameter. The row and
 * column converters pick opposite entries, so a field bound with both converters and the same
 * parameter swaps its row and column when the flag changes.
 */
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.NenchoMeisaiIchiranView
{
  /// <summary>
  /// パラメータを行/列に変換
  /// </summary>
  public abstract class BooleanToFieldRowColumnConverterBase : System.Windows.Data.IValueConverter
  {
    /// <summary>
    /// 変換結果（行/列）を戻す
    /// </summary>
    protected abstract int getResultValue(bool checkBox, int[] param);

    /// <summary>
    /// 変換処理
    /// </summary>
    public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // A value that is not a bool, or a parameter that is not a string, gives 0 instead of
      // throwing.
      if (value == null || !(value is bool) || 
          parameter == null || !(parameter is string))
        return 0;

      bool checkBox = (bool)value;
      //parameterから行/列のパラメータを抽出
      int[] param = ParseParameter((string)parameter);

      return getResultValue(checkBox, param);
    }

    /// <summary>
    /// parameterから行/列のパラメータを抽出
    /// </summary>
    protected int[] ParseParameter(string parameter)
    {
      int[] param = new int[2];
      // Only the first two parts are read and extra parts are ignored. Fewer than two parts throws
      // IndexOutOfRangeException, and non-numeric text throws FormatException from int.Parse.
      var parts = parameter.Split(',').ToArray();

      for (int index = 0; index < 2; index++)
      {
        param[index] = int.Parse(parts[index]);
      }
      return param;
    }

    #region IValueConverter メンバ

    /// <summary>
    /// The converter works one way only, so nothing is written back.
    /// </summary>
    public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return null;
    }

    #endregion
  }
  /// <summary>
  /// bool->Field.Row変換
  /// </summary>
  public class BooleanToFieldRowConverter : BooleanToFieldRowColumnConverterBase
  {
    protected override int getResultValue(bool checkBox, int[] param)
    { 
      // With "2,5", false gives row 2 and true gives row 5. The column converter returns the other
      // number each time.
      return (checkBox == false) ? param[0] : param[1]; 
    }
  }
  /// <summary>
  /// bool->Field.Column変換
  /// </summary>
  public class BooleanToFieldColumnConverter : BooleanToFieldRowColumnConverterBase
  {
    protected override int getResultValue(bool checkBox, int[] param)
    {
      return (checkBox == false) ? param[1] : param[0]; 
    }
  }
}
