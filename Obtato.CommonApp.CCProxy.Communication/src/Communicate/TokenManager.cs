/*
 * Wraps one TokenInfo object and forwards the access and refresh token values and their expiry
 * numbers to it, with Load, Save and SaveDefault delegating persistence to TokenInfo.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// トークンマネージャー
  /// </summary>
  public class TokenManager : ITokenManager
  {
    /// <summary>
    /// データプロパティ
    /// </summary>
    public TokenInfo Data { get; private set; }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TokenManager()
    {
      Data = TokenInfo.Default;
    }

    /// <summary>
    ///  アクセストークンプロパティ
    /// </summary>
    public string AccessToken
    {
      get { return Data.AccessToken; }
      // Setters change Data in place; Save must be called to store them.
      set { Data.AccessToken = value; }
    }

    /// <summary>
    /// アクセストークン有効期限プロパティ
    /// </summary>
    public long AccessTokenExpiresAt
    {
      get { return Data.AccessTokenExpiresAt; }
      set { Data.AccessTokenExpiresAt = value; }
    }

    /// <summary>
    /// リフレッシュトークンプロパティ
    /// </summary>
    public string RefreshToken
    {
      get { return Data.RefreshToken; }
      set { Data.RefreshToken = value; }
    }

    /// <summary>
    /// リフレッシュトークン有効期限プロパティ
    /// </summary>
    public long RefreshTokenExpiresAt
    {
      get { return Data.RefreshTokenExpiresAt; }
      set { Data.RefreshTokenExpiresAt = value; }
    }

    /// <summary>
    /// TokenDataのロードを行います
    /// </summary>
    public void Load()
    {
      try
      {
        Data.Load();
      }
      catch
      {
        // Any load failure falls back to TokenInfo.Default instead of throwing, so Data is never
        // left unset.
        Data = TokenInfo.Default;
      }
    }

    /// <summary>
    /// TokenDataのセーブを行います
    /// </summary>
    public void Save()
    {
      Data.Save();
    }

    /// <summary>
    /// Tokenを初期状態のデータでセーブを行います
    /// </summary>
    public void SaveDefault()
    {
      // Clears the current Data before saving it, so the stored tokens are replaced by cleared
      // values.
      Data.Clear();
      Data.Save();
    }
  }
}
