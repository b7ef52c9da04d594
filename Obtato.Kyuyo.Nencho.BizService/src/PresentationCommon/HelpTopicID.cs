namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    //  ヘルプへのジャンプIDの種別です。
    //  値は、ヘルプ(organizer_nencho_help.chm)[IDマップ]タブの同名項目に対応します。
    public enum HelpTopicID : ulong
    {
        //  扶養控除申告書入力画面 (htmlName="NenchoFuyo")
        扶養控除申告書 = 1000,

        //  保険料控除等申告書入力画面 (htmlName="NenchoHoken")
        保険料控除等申告書 = 1010,

        //  住宅ローン控除等申告書入力画面 (htmlName="NenchoJutakuLoan")
        住宅ローン = 1020,

        //  前職情報入力画面 (htmlName="NenchoZenshoku")
        前職情報 = 1030,

        //  基礎／配偶／所得情報入力画面
        //  htmlName="NenchoKisohaitoushotoku"
        //  または
        //  htmlName="NenchoKisoHaishoku"
        基配所控除等申告書 = 1050,

        //  課税支給額転記
        課税支給額転記 = 7120,

        //  年調明細個人別
        年調明細個人別 = 2000,

        //  年調明細一覧
        年調明細一覧 = 2010,

        //  年税額算出
        年税額算出 = 3000,

        //  過不足年税額一覧
        過不足年税額一覧 = 3010,

        //  差引過不足税額の精算
        差引過不足税額の精算 = 3020,

        //  金種表
        金種表 = 3030,

        //  金種選択
        金種選択 = 3040,

        //  源泉徴収簿印刷オプション入力画面 (htmlName="NenchoGensenOption")
        ヒサゴ源泉徴収簿印刷オプション = 4000,

        //  源泉徴収票印刷オプション入力画面 (htmlName="NenchoGensenOption")
        源泉徴収票 = 4010,

        //  給与支払報告書総括表印刷オプション入力画面 (htmlName="NenchoSokatsuOption")
        給与支払報告書_総括表 = 4020,

        //  法定調書合計表印刷オプション入力画面 (htmlName="NenchoHouteiOption")
        法定調書合計表 = 4030,

        //  法定調書合計表（内訳確認_従業員別）の電子提出用ボタン押下時
        //  html表示においてはhtmlName="NenchoHouteiOptionFromHoujin"の開始場所を使うことに注意します。
        法定調書合計表_内訳確認_従業員別 = 4040,

        //  法定調書合計表（内訳確認_月別）の電子提出用ボタン押下時
        //  html表示においてはhtmlName="NenchoHouteiOptionFromHoujin"の開始場所を使うことに注意します。
        法定調書合計表_内訳確認_月別 = 4050,

        //  進捗一覧画面 (htmlName="NenchoShincho")
        進捗一覧 = 6000,

        //  従業員セレクト画面
        //  適用ページは、年調ナビの一点のみです。
        //  (htmlName="NenchoNavi")
        従業員セレクト = 7000,

        //  年末調整ナビ (htmlName="NenchoNavi")
        年末調整ナビ = 7010,

        //  振込口座情報入力ダイアログ
        //  年末調整ナビからの起動時はhtmlName="NenchoNavi" | htmlName="NenchoFurikomi"
        //  進捗一覧からの起動時はhtmlName="NenchoShincho" | htmlName="NenchoFurikomi"
        振込口座_事務所情報入力 = 7020,

        //  システムふせん警告画面 (htmlName="NenchoFusen")
        システムふせん警告 = 7050,

        //  年税額再算出アラート画面 (htmlName="NenchoZeigaku")
        年税額再算出 = 7060,

        //  ふせん説明ダイアログ
        //  年末調整ナビ・年調明細一覧画面からの起動時はhtmlName="NenchoFusenExplanation"
        ふせん説明 = 7070,

        //  扶養控除等情報入力ダイアログ (htmlName="NenchoFuyo")
        扶養控除等情報入力 = 7080,

        //  前職情報入力ダイアログ (htmlName="NenchoZenshoku")
        前職情報入力 = 7090,

        //  配偶者合計所得金額入力ダイアログ (htmlName="NenchoHaibushoruigaku")
        //  このヘルプトピックIDは、以下の画面から起動した時に使用されます。
        //  給与支払報告書特別徴収明細書印刷オプションの詳細画面
        配偶者合計所得金額入力 = 7100,

        //  住宅借入金等特別控除情報入力ダイアログ (htmlName="NenchoJutakuLoan")
        住宅借入金等特別控除情報入力 = 7110,

        //  電子提出用CSV出力 (htmlName="NenchoCsv")
        電子提出用CSV出力 = 7130,

        //  追加情報入力ダイアログ (htmlName="NenchoIchihyo")
        追加情報入力ダイアログ = 7140,

        //  CSV出力先指定 (htmlName="NenchoCsv")
        CSV出力先指定 = 7150,

        //  年調明細個人別印刷画面 (htmlName="NenchoMeisaiKojin")
        年調明細個人別印刷画面 = 8000,

        //  年調明細一覧印刷画面 (htmlName="NenchoMeisaiIchiran")
        年調明細一覧印刷画面 = 8000,

        //  過不足年税額一覧印刷画面 (htmlName="NenchoKahusoku")
        過不足年税額一覧印刷画面 = 8000,

        //  金種表印刷画面 (htmlName="NenchoKinsuhyo")
        金種表印刷画面 = 8000,

        //  保険料控除等申告書印刷画面 (htmlName="NenchoHoken")
        保険料控除等申告書印刷画面 = 8000,

        //  扶養控除等申告書印刷画面 (htmlName="NenchoFuyo")
        扶養控除等申告書印刷画面 = 8000,

        //  扶養控除申告書 (会社従業員情報) 印刷画面 (htmlName="NenchoFuyoKaisha")
        扶養控除申告書_会社従業員情報印刷画面 = 8000,

        //  源泉徴収簿印刷画面 (htmlName="NenchoGensenboPrint")
        源泉徴収簿印刷画面 = 8000,

        //  源泉徴収票印刷画面 (htmlName="NenchoGensen")
        源泉徴収票印刷画面 = 8000,

        //  給与支払報告書（総括表の印刷）の印刷画面 (htmlName="NenchoHaraitoritsugekaku")
        給与支払報告書総括表印刷画面 = 8000,

        //  法定調書合計表印刷画面 (htmlName="NenchoGokeihyo")
        法定調書合計表印刷画面 = 8000,

        //  法定調書合計表（内訳確認_従業員別）印刷画面 (htmlName="NenchoGokeihyoUchiwakeJugyoin")
        法定調書合計表_内訳確認_従業員別印刷画面 = 8000,

        //  法定調書合計表（内訳確認_月別）印刷画面 (htmlName="NenchoGokeihyoUchiwakeTsuki")
        法定調書合計表_内訳確認_月別印刷画面 = 8000,
    }
}
