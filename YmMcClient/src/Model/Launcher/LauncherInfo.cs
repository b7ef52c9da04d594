using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Win32;

namespace Obtato.MessageCenter.Client.Model.Launcher
{
    /// <summary>
    /// 製品の世代。デスクトップ製品は年版の順に並び、オンラインサービスはその前です。
    /// </summary>
    public enum ObtatoGeneration
    {
        None = 0,
        Online = 1,
        Gen2013 = 13,
        Obtato14 = 14,
        Obtato15 = 15,
        Obtato16 = 16,
        Obtato17 = 17,
        Obtato18 = 18,
    }

    /// <summary>
    /// 製品の固定情報 (コード、世代、カテゴリ、名前、FAQ のバージョンコード)
    /// </summary>
    public class ProductInfoItem
    {
        public ProductInfoItem(int code, ObtatoGeneration generation, string category, string name, string faqVersionCode, string[] additionalFaqVersionCode)
        {
            this.Code = code;
            this.Generation = generation;
            this.Category = category;
            this.Name = name;
            this.FAQVersionCode = faqVersionCode;
            this.AdditionalFAQVersionCode = additionalFaqVersionCode;
        }

        public int Code { get; private set; }
        public ObtatoGeneration Generation { get; private set; }
        public string Category { get; private set; }
        public string Name { get; private set; }
        public string FAQVersionCode { get; private set; }
        public string[] AdditionalFAQVersionCode { get; private set; }
    }

    /// <summary>
    /// ランチャーに並べる製品・サービス 1 件。製品の起動パスとマニュアルのパスは種類ごとに決まります。
    /// </summary>
    public abstract class LauncherInfo : INotifyPropertyChanged
    {
        private readonly ProductInfoItem item;
        private bool isSelected;

        protected LauncherInfo(ProductInfoItem item)
        {
            this.item = item;
        }

        /// <summary>製品コード</summary>
        public int Code { get { return this.item.Code; } }

        public ObtatoGeneration Generation { get { return this.item.Generation; } }

        public string Category { get { return this.item.Category; } }

        /// <summary>製品名</summary>
        public string Name { get { return this.item.Name; } }

        public string FAQVersionCode { get { return this.item.FAQVersionCode; } }

        public string[] AdditionalFAQVersionCode { get { return this.item.AdditionalFAQVersionCode; } }

        /// <summary>16 年版以降のデスクトップ製品か</summary>
        public bool IsAfter16Product
        {
            get { return this.Generation >= ObtatoGeneration.Obtato16; }
        }

        /// <summary>製品の起動パス</summary>
        public abstract string ProductPath { get; protected set; }

        /// <summary>マニュアルのパス</summary>
        public abstract string ManualPath { get; protected set; }

        /// <summary>タブで選ばれているか</summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;
                var handler = this.PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("IsSelected"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// インストールされたデスクトップ製品 (2015 年版以降の登録形式)。製品のインストーラが
    /// HKLM\SOFTWARE\Obtato\Product\Launcher の下に製品ごとのキーを作り、値 Code (DWORD)、
    /// Generation (ObtatoGeneration の名前)、Category、Name、FAQVersionCode、ProductPath、ManualPath を置きます。
    /// 64 ビット OS では 32 ビット側 (Wow6432Node) にあります。
    /// </summary>
    public class LauncherInfo15 : LauncherInfo
    {
        private const string LauncherKey = @"SOFTWARE\Obtato\Product\Launcher";
        private const string LauncherKey64 = @"SOFTWARE\Wow6432Node\Obtato\Product\Launcher";

        private LauncherInfo15(ProductInfoItem item, string productPath, string manualPath)
            : base(item)
        {
            this.ProductPath = productPath;
            this.ManualPath = manualPath;
        }

        public override string ProductPath { get; protected set; }

        public override string ManualPath { get; protected set; }

        /// <summary>
        /// 登録されている製品を製品コードの順に返します。登録が無いときは null です。
        /// コードか世代が読めないキーは飛ばします。
        /// </summary>
        public static IEnumerable<LauncherInfo> LoadFromRegistry()
        {
            var result = new List<LauncherInfo>();
            using (var root = Registry.LocalMachine.OpenSubKey(Environment.Is64BitOperatingSystem ? LauncherKey64 : LauncherKey))
            {
                if (root == null)
                {
                    return null;
                }

                foreach (var name in root.GetSubKeyNames())
                {
                    using (var key = root.OpenSubKey(name))
                    {
                        var info = FromKey(key);
                        if (info != null)
                        {
                            result.Add(info);
                        }
                    }
                }
            }

            return result.Count > 0 ? result.OrderBy(i => i.Code).ToList() : null;
        }

        internal static LauncherInfo15 FromKey(RegistryKey key)
        {
            if (key == null)
            {
                return null;
            }

            int code;
            ObtatoGeneration generation;
            if (!int.TryParse(Convert.ToString(key.GetValue("Code")), out code)
                || !Enum.TryParse(Convert.ToString(key.GetValue("Generation")), out generation))
            {
                return null;
            }

            var item = new ProductInfoItem(
                code,
                generation,
                key.GetValue("Category") as string,
                key.GetValue("Name") as string,
                key.GetValue("FAQVersionCode") as string,
                null);
            return new LauncherInfo15(item, key.GetValue("ProductPath") as string, key.GetValue("ManualPath") as string);
        }
    }
}
