using System;

/// <summary>
/// 既定のデータフォルダーアダプター
/// </summary>
public static partial class DefaultFolderPathAdapter
{
    /// <summary>
    /// データファイルを置く既定のフォルダーを取得する
    /// </summary>
    public static string GetDefaultFolder()
    {
        try
        {
            return GetDefaultFolderInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("既定のフォルダーの取得に失敗", e);
        }
    }
}
