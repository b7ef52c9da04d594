using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.BizLogic.Registration;

namespace Obtato.IxroTo.BizLogic.ModuleDef
{
    /// <summary>
    /// 製品の定義です。製品の実行ファイルと同じフォルダーの ModuleDef.xml から読みます。
    /// <code>
    /// &lt;ModuleDef ID="Kaikei23" Product="Kaikei" MajorVersion="23" CompatibleOS="Windows 10/11" ReleaseDate="2023-10-20"
    ///            ApplicationRegkey="SOFTWARE\Obtato\Kaikei23" ApplicationUserRegkey="Software\Obtato\Kaikei23"&gt;
    ///   &lt;Gathering&gt;Kaikei&lt;/Gathering&gt;
    ///   &lt;Grade ID="Standard" ProductID="1001" /&gt;
    /// &lt;/ModuleDef&gt;
    /// </code>
    /// 最初の Grade が登録番号のないときのグレードです。
    /// </summary>
    public class ModuleDefInfo
    {
        public const string FileName = "ModuleDef.xml";

        private readonly List<GradeDefInfo> grades;

        private string compatibleOS;

        private ModuleDefInfo(XElement root)
        {
            this.ID = (string)root.Attribute("ID");
            this.Product = (Products)Enum.Parse(typeof(Products), (string)root.Attribute("Product"));
            this.MajorVersion = uint.Parse((string)root.Attribute("MajorVersion"), CultureInfo.InvariantCulture);
            this.ApplicationRegkey = (string)root.Attribute("ApplicationRegkey");
            this.ApplicationUserRegkey = (string)root.Attribute("ApplicationUserRegkey");
            this.compatibleOS = (string)root.Attribute("CompatibleOS");
            this.ReleaseDate = (DateTime?)root.Attribute("ReleaseDate");
            this.GatheringCategory = root.Elements("Gathering").Select(e => e.Value.Trim()).ToList();
            this.grades = root.Elements("Grade").Select(e => new GradeDefInfo(
                (Grades)Enum.Parse(typeof(Grades), (string)e.Attribute("ID")),
                uint.Parse((string)e.Attribute("ProductID"), CultureInfo.InvariantCulture),
                true)).ToList();
            if (string.IsNullOrEmpty(this.ID) || this.grades.Count == 0)
            {
                throw new InvalidDataException("製品の定義が正しくありません。");
            }
        }

        /// <summary>製品の実行ファイルの定義を読みます。</summary>
        public static ModuleDefInfo Load(string modulePath)
        {
            string path = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(modulePath)), FileName);
            return new ModuleDefInfo(XElement.Load(path));
        }

        /// <summary>製品 ID ("Kaikei23" など)</summary>
        public string ID { get; private set; }

        public Products Product { get; private set; }

        public uint MajorVersion { get; private set; }

        /// <summary>製品の世代 (メジャーバージョンと同じ値)</summary>
        public int Generation
        {
            get { return (int)this.MajorVersion; }
        }

        /// <summary>製品の HKEY_LOCAL_MACHINE のキー</summary>
        public string ApplicationRegkey { get; private set; }

        /// <summary>製品の HKEY_CURRENT_USER のキー</summary>
        public string ApplicationUserRegkey { get; private set; }

        /// <summary>製品の提供日 (PC の日付がこれより前なら日付が正しくない。指定がなければ null)</summary>
        public DateTime? ReleaseDate { get; private set; }

        /// <summary>導入済みモジュールを集めるたばねカテゴリ</summary>
        public List<string> GatheringCategory { get; private set; }

        /// <summary>登録番号がないときのグレード</summary>
        public GradeDefInfo DefaultGrade
        {
            get { return this.grades[0]; }
        }

        /// <summary>この世代の製品が対応する OS の名前を返します。</summary>
        public string GetCompatibleOSNameFromGenaration()
        {
            return this.compatibleOS ?? string.Empty;
        }

        /// <summary>登録番号のグレードの定義を返します。この製品にないグレードなら ArgumentException です。</summary>
        public GradeDefInfo GetGradeDefInfoFromObtatoRegNo(ObtatoRegNo obtatoRegNo)
        {
            var grade = this.grades.FirstOrDefault(g => g.ID == obtatoRegNo.Grade);
            if (grade == null)
            {
                throw new ArgumentException("製品グレードが一致しません。");
            }
            return grade;
        }
    }

    /// <summary>
    /// 製品のグレードの定義です。
    /// </summary>
    public class GradeDefInfo
    {
        public GradeDefInfo(Grades id, uint productID, bool isNeedActivation)
        {
            this.ID = id;
            this.ProductID = productID;
            this.IsNeedActivation = isNeedActivation;
        }

        public Grades ID { get; private set; }

        /// <summary>サーバーで使う製品 ID</summary>
        public uint ProductID { get; private set; }

        /// <summary>ライセンス認証が必要かどうか</summary>
        public bool IsNeedActivation { get; private set; }
    }
}
