namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// トークンマネージャー シングルトンクラス
  /// </summary>
  public static class TokenManagerSigleton
  {
    private static ITokenManager instance;

    /// <summary>
    /// インスタンスを取得するプロパティ
    /// </summary>
    public static ITokenManager Instance
    {
      get
      {
        // Created lazily with no lock, so two threads making the first access could each build a
        // TokenManager.
        instance = instance ?? new TokenManager();
        return instance;
      }
    }

    /// <summary>
    /// テスト時等に再初期化するメソッド
    /// </summary>
    /// <param name="tokenManager">入れ替えたいインスタンス</param>
    public static void Reset(ITokenManager tokenManager)
    {
      // Passing null makes the next Instance call build a fresh TokenManager.
      instance = tokenManager;
    }
  }
}
