/*
 * Builds a summary-table print collection whose single SokatsuhyoPrintModel is filled with fixed
 * placeholder values, repeated kana strings and the numbers 99 and 99999, instead of aggregated
 * data. The model is added as many times as the printer registered under "給与支払報告書総括表#" reports in
 * MappingNum, so there is one entry per mapping of that printer.
 */
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Model;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models.FixedValueModel
{
    public class SokatsuhyoFixedValueModelCollection : SokatsuhyoModelCollection
    {
        public SokatsuhyoFixedValueModelCollection(IUnityContainer container)
            : base(container)
        {
            // One value shared by every count field of the inner model and the print model, so all
            // counts show the same placeholder.
            int val = 99999;
            var model = new SokatsuhyoPrintModel(
                            new SokatsuhyoModel()
                            {
                                提出先市区町村 = "ああああああああ",
                                開始月 = 99,
                                終了月 = 99,
                                在職者数 = val,
                                その他の数 = val,
                                退職者数 = val,

                            },
                           container
                ) {
                // These strings are fixed placeholder text, not data from the service; only the
                // inner SokatsuhyoModel and container are passed to the constructor, the rest is
                // set afterwards.
                フリガナ = "あああああああああああああああ",
                期日 = "ああ 99あ",
                給与支払者 = "あああああ  ああああああああああ",
                給与支払者職 = "あああああ",
                給与支払者氏名 = "ああああああああああ",
                給与支払方法 = "ああ",
                金融機関所在地 = "ああああああああああああああああああああああああああああああああああああああああｱ",
                金融機関名 = "ああああああああああ",
                支店支局 = "ああああああああああ",
                元号 = "ああ",
                支払年 = 99,
                事業種目 = "ああああああああああ",
                事業所所在地 = "ああああああああああああああああああああああああああああああああああああああああｱ",
                事業所名 = "ああああああああああああああああああああ",
                法人番号 = "*************",
                事業所郵便番号 = "あああああ",
                給与支払者電話番号 = "ああああああｱ",
                所轄税務署 = "ああああ",
                提出市区町村数 = val,
                特別徴収義務者指定番号 = "ああああああ",
                連絡者氏名 = "ああああああああああ",
                連絡者所属課係 = "あああああ\u3000あああああ",
                連絡者電話番号 = "ああああああｱ" ,
                受給者総人員 = 99999,
				ModelForAddress = {
				    郵便番号 = "あああああ",
				    住所 = "ああああああああああああああああああああああああああああああああああああああああｱ",
				    提出先市区町村担当係 = "ああああああああああああああああ" ,
				    提出先市区町村名 = "ああああああああ",
				},
				年間分 = "◯",
				退職者分 = "◯",
                特別徴収数 = val,
                普通徴収退職者数 = val,
                普通徴収退職者除く数 = val,
                合計数 = val,
				個人番号表示 = true,
                };

            // The printer is looked up by the same key that SokatsuhyoViewModel.ReportName
            // returns, and its MappingNum decides how many entries the collection gets.
            var multiNum = (container.Resolve<KyuyoPrinterBase>("給与支払報告書総括表#") as MultiMappingKyuyoPrinter).MappingNum;
            for (var i = 0; i < multiNum; i++)
            {
                // The same model instance is added on each pass, so every entry refers to one
                // object and a change to it shows in all of them; a MappingNum of zero leaves the
                // collection empty.
                this.Add(model);
            }
        }
    }
}
