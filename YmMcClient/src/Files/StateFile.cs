using System;
using System.Runtime.Serialization;

namespace Obtato.MessageCenter.Client.Files
{
    /// <summary>
    /// マイポータルの状態 (選んでいた製品タブ、スタートガイドを表示したか)。
    /// 製品タブの選択は変えたときにすぐ保存します。
    /// </summary>
    [DataContract(Name = "State", Namespace = "")]
    internal class StateFile
    {
        /// <summary>状態ファイル</summary>
        public static StateFile Instance { get; private set; }

        private string fileName;

        [DataMember(Order = 0)]
        public ProductTabState ProductTab { get; set; }

        [DataMember(Order = 1)]
        public ShowGuideState ShowGuide { get; set; }

        private StateFile(string name)
        {
            this.fileName = name + ".State.xml";
            this.ProductTab = new ProductTabState();
            this.ShowGuide = new ShowGuideState();
        }

        /// <summary>画面 (name) の状態ファイルを空の状態で用意します。</summary>
        public static void InitializeSingleton(string name)
        {
            Instance = new StateFile(name);
        }

        /// <summary>保存してある状態を読み込みます。ファイルが無いときは FileNotFoundException になります。</summary>
        public void Load()
        {
            var loaded = SettingFile.Read<StateFile>(this.fileName);
            this.ProductTab = loaded.ProductTab ?? new ProductTabState();
            this.ShowGuide = loaded.ShowGuide ?? new ShowGuideState();
        }

        public void Save()
        {
            SettingFile.Write(this.fileName, this);
        }

        [DataContract(Namespace = "")]
        internal class ProductTabState
        {
            private int? productCode;

            /// <summary>選んでいた製品のコード。変えると状態ファイルに保存します。</summary>
            [DataMember]
            public int? ProductCode
            {
                get { return this.productCode; }
                set
                {
                    this.productCode = value;
                    if (Instance != null && ReferenceEquals(Instance.ProductTab, this))
                    {
                        try
                        {
                            Instance.Save();
                        }
                        catch (Exception ex)
                        {
                            Log.Logger.Instance.Error(new Log.MaintenanceCode(61400, 2005), "状態ファイルの保存に失敗しました。", ex);
                        }
                    }
                }
            }
        }

        [DataContract(Namespace = "")]
        internal class ShowGuideState
        {
            /// <summary>スタートガイドを表示したか</summary>
            [DataMember(Order = 0)]
            public bool IsShow { get; set; }

            /// <summary>スタートガイドを表示したときのバージョン</summary>
            [DataMember(Order = 1)]
            public string ShowVersion { get; set; }
        }
    }
}
