/*
 * Supplies the process-wide dummy-data settings: a test mode and a dummy boolean. Each is read
 * once from the current user's registry and then cached in a static field. TestMode can also be
 * set in code, which replaces the cached value. IsTestMode and IsMinusMode both derive their
 * answers from TestMode.
 */
using System;
using Microsoft.Win32;

namespace Obtato.Kaikei.Shotoku.Models
{

    /// <summary>
    /// テスト用のヘルパークラスです。
    /// </summary>
    public static class DummyDataHelper
    {
        /// <summary>
        /// The registry stores this as an integer that is cast straight to the enum, so the member
        /// order fixes the stored number: None is 0, PlusMax is 1, and so on.
        /// </summary>
        public enum TestModeType
        {
            None,			// テストなし
            PlusMax,		// 最大値
            PlusOverflow,	// 最大値＋１(バリデーションエラー)
            MinusMax,		// 最小値
            MinusOverflow,	// 最小値 (バリデーションエラー)
            PlusMaxWithFullChar	// PlusMaxの文字列が全角
        }

        private static string DummyFactorySubkey = @"Software\Obtato\Kaikei\11.0\Plugin\Shotokuzei";
        private static string DummyFactoryValueName = @"DummyData";
        private static string DummyBooleanValueName = @"DummyBoolean";

        /// <summary>
        /// Null means not read yet. Once a field is filled, later registry changes are not seen
        /// unless TestMode is assigned.
        /// </summary>
        private static TestModeType? testMode = null;
        private static Boolean? booleanValue = null;

        /// <summary>
        /// ダミーのタイプを指定します
        /// </summary>
        public static TestModeType TestMode
        {
            get
            {
                if (testMode == null)
                    testMode = GetDummyFactoryTestMode();
                return testMode.Value;
            }
            set
            {
                testMode = value;
            }
        }

        /// <summary>
        /// ダミーの boolean 値を取得します
        /// </summary>
        public static bool BooleanValue
        {
            get
            {
                if (booleanValue == null)
                    booleanValue = GetDummyBooleanValue();
                return booleanValue.Value;
            }
        }


        private static TestModeType GetDummyFactoryTestMode()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DummyFactorySubkey))
            {
                if (key != null)
                {
                    // A missing value falls back to None, and a missing key also returns None
                    // below.
                    Int32 test = (Int32)key.GetValue(DummyFactoryValueName, (Int32)TestModeType.None);
                    return (TestModeType)test;
                }
            }
            return TestModeType.None;
        }

        private static Boolean GetDummyBooleanValue()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DummyFactorySubkey))
            {
                if (key != null)
                {
                    // The default true is passed as 1, and any nonzero stored integer reads back
                    // as true.
                    Int32 value = (Int32)key.GetValue(DummyBooleanValueName, Convert.ToInt32(DEFAULT_BOOLEAN));
                    return Convert.ToBoolean(value);
                }
            }
            return DEFAULT_BOOLEAN;
        }

        /// <summary>
        /// 現在がテストモードかどうか
        /// </summary>
        public static bool IsTestMode()
        {
            return TestMode != TestModeType.None;
        }

        /// <summary>
        /// 現在が０以下のデータ作成モードかどうか
        /// </summary>
        public static bool IsMinusMode()
        {
            // Both minus modes count here, so DummyDataGenerator prefixes a minus sign in either
            // mode.
            return TestMode == TestModeType.MinusMax
                || TestMode == TestModeType.MinusOverflow;
        }

        /// <summary>
        /// デフォルトのboolean値
        /// </summary>
        private const Boolean DEFAULT_BOOLEAN = true;
    }
}
