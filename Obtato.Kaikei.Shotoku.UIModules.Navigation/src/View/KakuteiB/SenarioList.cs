
/*
 * Maps a string key to a lazily produced, ordered sequence of Scene objects. Each Scene is built
 * from a page identifier ("KakuteiBPage1" or "KakuteiBPage2"), a name starting with "NAVI_", a
 * third string and, in the 事業 cases, a bool-returning lambda. Items is an iterator, so the switch
 * and every field read inside it run only as a caller enumerates the result, and each new
 * enumeration runs them again. The public static flags are state shared by every caller. Some
 * flags choose between two third-argument strings at the moment a yield line is reached; others
 * are captured in lambdas and read only when those lambdas are invoked, so they must hold the
 * intended values at both times.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.KakuteiB
{
    /// <summary>
    /// Has only static members, so one set of flag values is shared by all code that uses this
    /// class, and two callers setting different values overwrite each other.
    /// </summary>
    static class SenarioList
    {
        /// <summary>
        /// Read eagerly by the ternaries in the three 事業 cases, picking a third argument containing
        /// "_青_" when true and "_白_" when false. It is also read lazily by the conditions on the
        /// IsBlue-guarded scenes in those cases.
        /// </summary>
        public static bool IsBlue;
        /// <summary>
        /// Captured only by the two opposite conditions in the "事業（営業等）所得" case. IsNogyo and
        /// IsFudosan play the same role in the "事業（農業）所得" and "事業（不動産）所得" cases.
        /// </summary>
        public static bool IsIppan;
        public static bool IsFudosan;
        public static bool IsNogyo;
        /// <summary>
        /// Guards one Page2 scene and one Page1 scene in each of the three 事業 cases, so setting it
        /// to true turns two more conditions true in each of those sequences.
        /// </summary>
        public static bool IsCheckedSenjuJIgyosha;
        /// <summary>
        /// Guards one Page2 scene in each of the three 事業 cases.
        /// </summary>
        public static bool IsCheckedBekkyoFuyousha;
        /// <summary>
        /// Read only in the "事業（営業等）所得" and "事業（農業）所得" cases; no scene in the "事業（不動産）所得" case
        /// reads it.
        /// </summary>
        public static bool IsCheckedTokurei;
        /// <summary>
        /// Never captured in a lambda. It is read when enumeration reaches the yield in the
        /// "総合課税の譲渡所得" or "一時所得" case, and true selects the third argument ending in "_四表".
        /// </summary>
        public static bool Has4Hyo;

        /// <summary>
        /// Nothing in the body runs until the first MoveNext. A Key that matches no case, null
        /// included, leaves the switch without yielding, so the result is an empty sequence rather
        /// than an exception. String switch matching is exact and ordinal, so full-width brackets
        /// and punctuation must be passed exactly as written.
        /// </summary>
        static internal System.Collections.Generic.IEnumerable<Scene> Items(string Key)
        {
            switch (Key)
            {
                case "給与所得":
                    {
                        // This breakdown scene with the TYPE1 third argument also opens most of
                        // the other income cases below; only "配当所得" uses the TYPE2 variant.
                        yield return new Scene("KakuteiBPage2", "NAVI_所得の内訳", "申告二表_所得の内訳TYPE1");
                        yield return new Scene("KakuteiBPage1", "NAVI_給与所得", "申告一表_給与所得");
                        yield return new Scene("KakuteiBPage1", "NAVI_所得金額等給与", "申告一表_所得金額等給与");
                        // The TYPE4 variant of this Page2 name appears only in this case.
                        // Elsewhere the 事業 cases use TYPE1 and the housing-loan case uses TYPE2.
                        yield return new Scene("KakuteiBPage2", "NAVI_特例適用条文等", "申告二表_特例適用条文等TYPE4");
                        break;
                    }
                case "雑所得（公的年金等）":
                    {
                        // Only this case yields the "NAVI_生年月日" scene, and it comes before the
                        // breakdown scene that the other income cases start with.
                        yield return new Scene("KakuteiBPage1", "NAVI_生年月日", "申告一表_生年月日");
                        yield return new Scene("KakuteiBPage2", "NAVI_所得の内訳", "申告二表_所得の内訳TYPE1");
                        yield return new Scene("KakuteiBPage1", "NAVI_雑所得（公的年金等）", "申告一表_雑所得（公的年金等）");
                        // This closing scene is shared, unchanged, by all three 雑所得 cases and the
                        // 一時所得 case.
                        yield return new Scene("KakuteiBPage1", "NAVI_雑所得一時所得等の源泉徴収税額の合計額", "申告一表_雑所得一時所得等の源泉徴収税額の合計額");
                        break;
                    }
                case "雑所得（業務）":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_所得の内訳", "申告二表_所得の内訳TYPE1");
                        yield return new Scene("KakuteiBPage1", "NAVI_雑所得（業務）", "申告一表_雑所得（業務）");
                        yield return new Scene("KakuteiBPage1", "NAVI_雑所得一時所得等の源泉徴収税額の合計額", "申告一表_雑所得一時所得等の源泉徴収税額の合計額");
                        break;
                    }
                case "雑所得（その他）":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_所得の内訳", "申告二表_所得の内訳TYPE1");
                        yield return new Scene("KakuteiBPage1", "NAVI_雑所得（その他）", "申告一表_雑所得（その他）");
                        yield return new Scene("KakuteiBPage1", "NAVI_雑所得一時所得等の源泉徴収税額の合計額", "申告一表_雑所得一時所得等の源泉徴収税額の合計額");
                        break;
                    }
                case "総合課税の譲渡所得":
                    {
                        // With Has4Hyo true, the third argument is "申告二表_総合譲渡所得_四表". The string
                        // passed is fixed when enumeration reaches this line, so changing Has4Hyo
                        // afterwards does not change an already produced Scene.
                        yield return new Scene("KakuteiBPage2", "NAVI_総合譲渡所得", Has4Hyo ? "申告二表_総合譲渡所得_四表" : "申告二表_総合譲渡所得");
                        yield return new Scene("KakuteiBPage1", "NAVI_総合譲渡所得（短期→長期）", "申告一表_総合譲渡所得（短期→長期）");
                        yield return new Scene("KakuteiBPage2", "NAVI_事業税", "申告二表_事業税");
                        break;
                    }
                case "一時所得":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_所得の内訳", "申告二表_所得の内訳TYPE1");
                        // Same Has4Hyo choice as in the 譲渡 case. The Page1 scene that follows
                        // reuses the "NAVI_一時所得" name with its own third argument.
                        yield return new Scene("KakuteiBPage2", "NAVI_一時所得", Has4Hyo ? "申告二表_一時所得_四表" : "申告二表_一時所得");
                        yield return new Scene("KakuteiBPage1", "NAVI_一時所得", "申告一表_一時所得");
                        yield return new Scene("KakuteiBPage1", "NAVI_雑所得一時所得等の源泉徴収税額の合計額", "申告一表_雑所得一時所得等の源泉徴収税額の合計額");
                        break;
                    }
                case "雑損控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_雑損控除", "申告二表_雑損控除");
                        yield return new Scene("KakuteiBPage1", "NAVI_雑損控除", "申告一表_雑損控除");
                        break;
                    }
                case "医療費控除":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_医療費控除", "申告一表_医療費控除");
                        break;
                    }
                case "社会保険料控除":
                    {
                        // Shares its Page2 name with the next case's first scene; the two differ
                        // only in the third argument.
                        yield return new Scene("KakuteiBPage2", "NAVI_社会保険料小規模企業共済等掛金の控除", "申告二表_社会保険料控除");
                        yield return new Scene("KakuteiBPage1", "NAVI_社会保険料控除", "申告一表_社会保険料控除");
                        break;
                    }
                case "小規模企業共済等掛金控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_社会保険料小規模企業共済等掛金の控除", "申告二表_小規模企業共済等掛金控除");
                        yield return new Scene("KakuteiBPage1", "NAVI_小規模企業共済等掛金控除", "申告一表_小規模企業共済等掛金控除");
                        break;
                    }
                case "生命保険料控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_生命保険料控除", "申告二表_生命保険料控除");
                        yield return new Scene("KakuteiBPage1", "NAVI_生命保険料控除", "申告一表_生命保険料控除");
                        break;
                    }
                case "地震保険料控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_地震保険料控除", "申告二表_地震保険料控除");
                        yield return new Scene("KakuteiBPage1", "NAVI_地震保険料控除", "申告一表_地震保険料控除");
                        break;
                    }
                case "寄附金控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_寄附金控除", "申告二表_寄附金控除");
                        // Yields four scenes in all, both Page2 scenes first and then both Page1
                        // scenes.
                        yield return new Scene("KakuteiBPage2", "NAVI_寄附金税額控除", "申告二表_寄附金税額控除（都道府県、市区町村への寄附（特例控除対象）～市区町村条例指定寄附）");
                        yield return new Scene("KakuteiBPage1", "NAVI_寄附金控除", "申告一表_寄附付金控除");
                        yield return new Scene("KakuteiBPage1", "NAVI_政党等寄附金等特別控除", "申告一表_政党等寄附金等特別控除");
                        break;
                    }
                case "寡婦控除":
                    {
                        // The four cases from 寡婦控除 through 障害者控除 all begin with this same Page2
                        // scene.
                        yield return new Scene("KakuteiBPage2", "NAVI_本人に関する事項", "申告二表_本人に関する事項");
                        // 寡婦控除 and ひとり親控除 share this Page1 name and differ only in the third
                        // argument.
                        yield return new Scene("KakuteiBPage1", "NAVI_寡婦ひとり親控除", "申告一表_寡婦控除");
                        break;
                    }
                case "ひとり親控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_本人に関する事項", "申告二表_本人に関する事項");
                        yield return new Scene("KakuteiBPage1", "NAVI_寡婦ひとり親控除", "申告一表_ひとり親控除");
                        break;
                    }
                case "勤労学生控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_本人に関する事項", "申告二表_本人に関する事項");
                        // 勤労学生控除 and 障害者控除 use the same Page1 third-argument base, with the TYPE1
                        // and TYPE2 suffixes respectively.
                        yield return new Scene("KakuteiBPage1", "NAVI_勤労学生控除", "申告一表_勤労学生、障害者控除TYPE1");
                        break;
                    }
                case "障害者控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_本人に関する事項", "申告二表_本人に関する事項");
                        // 障害者控除 is the only one of the four personal-item cases that adds the
                        // relatives scene.
                        yield return new Scene("KakuteiBPage2", "NAVI_配偶者や親族に関する事項", "申告二表_配偶者や親族に関する事項TYPE1");
                        yield return new Scene("KakuteiBPage1", "NAVI_障害者控除", "申告一表_勤労学生、障害者控除TYPE2");
                        break;
                    }
                case "配偶者控除":
                    {
                        // The relatives scene uses TYPE1 here and in 障害者控除, 配偶者特別控除 and 定額減税. 扶養控除
                        // uses TYPE2, and the two housing cases use TYPE3.
                        yield return new Scene("KakuteiBPage2", "NAVI_配偶者や親族に関する事項", "申告二表_配偶者や親族に関する事項TYPE1");
                        // This separate-residence scene uses TYPE2 here and in 扶養控除, TYPE1 in the
                        // 事業 cases, and TYPE4 in the 退職所得 case.
                        yield return new Scene("KakuteiBPage2", "NAVI_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所", "申告二表_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所TYPE2");
                        yield return new Scene("KakuteiBPage1", "NAVI_配偶者控除", "申告一表_配偶者控除");
                        break;
                    }
                case "配偶者特別控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_配偶者や親族に関する事項", "申告二表_配偶者や親族に関する事項TYPE1");
                        yield return new Scene("KakuteiBPage1", "NAVI_配偶者特別控除", "申告一表_配偶者特別控除");
                        yield return new Scene("KakuteiBPage1", "NAVI_配偶者の合計所得金額", "申告一表_配偶者の合計所得金額");
                        break;
                    }
                case "扶養控除":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_配偶者や親族に関する事項", "申告二表_配偶者や親族に関する事項TYPE2");
                        yield return new Scene("KakuteiBPage2", "NAVI_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所", "申告二表_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所TYPE2");
                        yield return new Scene("KakuteiBPage1", "NAVI_扶養控除", "申告一表_扶養控除");
                        break;
                    }
                case "所得控除の記入省略":
                    {
                        // Opens on Page1 under the "NAVI_小計" name. The two Page2 scenes that
                        // follow have third arguments specific to this key rather than the TYPE
                        // variants used elsewhere.
                        yield return new Scene("KakuteiBPage1", "NAVI_小計", "申告一表_所得控除の記入省略");
                        yield return new Scene("KakuteiBPage2", "NAVI_配偶者や親族に関する事項", "申告二表_所得控除の記入省略_同一生計配偶者および16歳未満の扶養親族");
                        yield return new Scene("KakuteiBPage2", "NAVI_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所", "申告二表_所得控除の記入省略_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所");
                        break;
                    }
                case "（特定増改築等）住宅借入金等特別控除":
                    {
                        // Unlike most multi-scene cases, this one starts on Page1 and then moves
                        // to Page2.
                        yield return new Scene("KakuteiBPage1", "NAVI_（特定増改築等）住宅借入金等特別控除", "申告一表_（特定増改築等）住宅借入金等特別控除");
                        yield return new Scene("KakuteiBPage2", "NAVI_配偶者や親族に関する事項", "申告二表_配偶者や親族に関する事項TYPE3");
                        yield return new Scene("KakuteiBPage2", "NAVI_特例適用条文等", "申告二表_特例適用条文等TYPE2");
                        break;
                    }
                case "住宅耐震改修特別控除":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_住宅耐震改修特別控除", "申告一表_住宅耐震改修特別控除");
                        break;
                    }
                case "住宅特定改修特別控除":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_住宅特定改修特別控除", "申告一表_住宅特定改修特別控除");
                        // Only this case and the housing-loan case yield the TYPE3 relatives
                        // scene.
                        yield return new Scene("KakuteiBPage2", "NAVI_配偶者や親族に関する事項", "申告二表_配偶者や親族に関する事項TYPE3");
                        break;
                    }
                case "認定長期優良住宅新築等特別税額控除":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_認定長期優良住宅新築等特別税額控除", "申告一表_認定長期優良住宅新築等特別税額控除");
                        break;
                    }
                case "災害減免額":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_災害減免額", "申告一表_災害減免額");
                        break;
                    }
                case "定額減税":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_配偶者や親族に関する事項", "申告二表_配偶者や親族に関する事項TYPE1");
                        yield return new Scene("KakuteiBPage1", "NAVI_令和6年分特別税額控除", "申告一表_令和6年分特別税額控除");
                        break;
                    }
                // Both keys fall into one block, so either key yields the identical single scene.
                case "外国税額控除等":
                case "分配時調整外国税相当額控除":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_外国税額控除等", "申告一表_外国税額控除等");
                        break;
                    }
                case "予定納税額":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_予定納税額", "申告一表_予定納税額");
                        break;
                    }
                case "未納付の源泉徴収税額":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_未納付の源泉徴収税額", "申告一表_未納付の源泉徴収税額");
                        break;
                    }
                case "本年分で差し引く繰越損失額":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_本年分で差し引く繰越損失額", "申告一表_本年分で差し引く繰越損失額");
                        break;
                    }
                // The key uses an ASCII "/" while the third argument on the next line uses a
                // full-width "／". Matching is exact, so callers must pass the key with the ASCII
                // character.
                case "平均課税対象金額/変動・臨時所得金額":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_平均課税対象金額/変動・臨時所得金額", "申告一表_平均課税対象金額／変動・臨時所得金額");
                        break;
                    }
                case "延納の届出":
                    {
                        // The key is spelled "延納の届出" while both scene names use "届け出", so callers
                        // must use the key's spelling.
                        yield return new Scene("KakuteiBPage1", "NAVI_延納の届け出", "申告一表_延納の届け出");
                        break;
                    }
                // The key has no comma, while the third argument does; only the key's form matches
                // this case.
                case "給与公的年金等以外の所得に係る住民税の徴収方法":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_給与公的年金等以外の所得に係る住民税の徴収方法", "申告二表_給与、公的年金等以外の所得に係る住民税の徴収方法");
                        break;
                    }
                case "所得税で控除対象配偶者などとした専従者":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_所得税で控除対象配偶者などとした専従者", "申告二表_所得税で控除対象配偶者などとした専従者");
                        break;
                    }
                case "非上場株式の少額配当等":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_非上場株式の少額配当等を含む配当所得の金額", "申告二表_非上場株式の少額配当等");
                        break;
                    }
                case "非居住者の特例":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_非居住者の特例", "申告二表_非居住者の特例");
                        break;
                    }
                case "配当割額控除額":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_配当割額控除額", "申告二表_配当割額控除額");
                        break;
                    }
                case "株式等譲渡所得割額控除額":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_株式等譲渡所得割額控除額", "申告二表_株式等譲渡所得割額控除額");
                        break;
                    }
                case "非課税所得など":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_非課税所得など", "申告二表_非課税所得など");
                        break;
                    }
                case "事業用資産の譲渡損失など":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_事業用資産の譲渡損失など", "申告二表_事業用資産の譲渡損失など");
                        break;
                    }
                case "前年中の開（廃）業":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_前年中の開（廃）業", "申告二表_前年中の開（廃）業");
                        break;
                    }
                case "他都道府県の事務所等":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_他都道府県の事務所等", "申告二表_他都道府県の事務所等");
                        break;
                    }
                case "退職所得のある配偶者親族":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_退職所得のある配偶者親族", "申告二表_退職所得のある配偶者親族");
                        yield return new Scene("KakuteiBPage2", "NAVI_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所", "申告二表_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所TYPE4");
                        break;
                    }
                // From here on, most scenes get a fourth argument: a lambda over the static flags.
                // Because the lambdas read static fields rather than copies, each call sees the
                // flag's value at that moment, not its value when the Scene was built. The
                // breakdown scene has no such argument.
                case "事業（営業等）所得":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_所得の内訳", "申告二表_所得の内訳TYPE1");
                        // Example: with IsCheckedSenjuJIgyosha, IsCheckedTokurei and
                        // IsCheckedBekkyoFuyousha all false, the three guarded Page2 scenes here
                        // carry conditions that return false.
                        yield return new Scene("KakuteiBPage2", "NAVI_事業専従者に関する事項", "申告二表_事業専従者に関する事項", () => IsCheckedSenjuJIgyosha);
                        yield return new Scene("KakuteiBPage2", "NAVI_特例適用条文等", "申告二表_特例適用条文等TYPE1", () => IsCheckedTokurei);
                        yield return new Scene("KakuteiBPage2", "NAVI_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所", "申告二表_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所TYPE1", () => IsCheckedBekkyoFuyousha);
                        // This pair has opposite conditions on IsIppan, so at any one moment
                        // exactly one of them returns true. The IsBlue ternary is evaluated when
                        // the yield is reached, but the condition runs later. For example, with
                        // IsIppan false and IsBlue true, this scene gets "申告一表_青_事業所得（営業等）" and a
                        // condition returning true; if IsIppan is then set to true, the condition
                        // flips but the "_青_" string stays.
                        yield return new Scene("KakuteiBPage1", "NAVI_事業所得（営業等）", IsBlue ? "申告一表_青_事業所得（営業等）" : "申告一表_白_事業所得（営業等）", () => !IsIppan);
                        yield return new Scene("KakuteiBPage1", "NAVI_事業所得（営業等）", "申告一表_事業所得（営業等）", () => IsIppan);
                        yield return new Scene("KakuteiBPage1", "NAVI_専従者給与（控除）額の合計額", "申告一表_専従者給与（控除）額の合計額", () => IsCheckedSenjuJIgyosha);
                        // IsBlue is read twice in this case, eagerly in the ternary above and
                        // lazily here. If the two readings must agree, keep IsBlue unchanged
                        // between enumeration and the condition calls.
                        yield return new Scene("KakuteiBPage1", "NAVI_青色申告特別控除額", "申告一表_青色申告特別控除額", () => IsBlue);
                        break;
                    }
                // Same layout as the 営業等 case, with IsNogyo taking the place of IsIppan in the
                // opposite pair.
                case "事業（農業）所得":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_所得の内訳", "申告二表_所得の内訳TYPE1");
                        yield return new Scene("KakuteiBPage2", "NAVI_事業専従者に関する事項", "申告二表_事業専従者に関する事項", () => IsCheckedSenjuJIgyosha);
                        yield return new Scene("KakuteiBPage2", "NAVI_特例適用条文等", "申告二表_特例適用条文等TYPE1", () => IsCheckedTokurei);
                        yield return new Scene("KakuteiBPage2", "NAVI_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所", "申告二表_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所TYPE1", () => IsCheckedBekkyoFuyousha);
                        yield return new Scene("KakuteiBPage1", "NAVI_事業所得（農業）", IsBlue ? "申告一表_青_事業所得（農業）" : "申告一表_白_事業所得（農業）", () => !IsNogyo);
                        yield return new Scene("KakuteiBPage1", "NAVI_事業所得（農業）", "申告一表_事業所得（農業）", () => IsNogyo);
                        yield return new Scene("KakuteiBPage1", "NAVI_専従者給与（控除）額の合計額", "申告一表_専従者給与（控除）額の合計額", () => IsCheckedSenjuJIgyosha);
                        yield return new Scene("KakuteiBPage1", "NAVI_青色申告特別控除額", "申告一表_青色申告特別控除額", () => IsBlue);
                        break;
                    }
                // Unlike the other two 事業 cases, there is no IsCheckedTokurei scene, and two Page2
                // scenes specific to this case come before the Page1 scenes.
                case "事業（不動産）所得":
                    {
                        yield return new Scene("KakuteiBPage2", "NAVI_所得の内訳", "申告二表_所得の内訳TYPE1");
                        yield return new Scene("KakuteiBPage2", "NAVI_事業専従者に関する事項", "申告二表_事業専従者に関する事項", () => IsCheckedSenjuJIgyosha);
                        yield return new Scene("KakuteiBPage2", "NAVI_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所", "申告二表_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所TYPE1", () => IsCheckedBekkyoFuyousha);
                        // The only scene after the breakdown in this case that has no condition.
                        yield return new Scene("KakuteiBPage2", "NAVI_損益通算の特例適用前の不動産所得", "申告二表_損益通算の特例適用前の不動産所得");
                        yield return new Scene("KakuteiBPage2", "NAVI_不動産所得から差し引いた青色申告特別控除額", "申告二表_不動産所得から差し引いた青色申告特別控除額", () => IsBlue);
                        // IsFudosan takes the place of IsIppan. With IsFudosan false and IsBlue
                        // false, this scene gets "申告一表_白_不動産所得" and a condition returning true.
                        yield return new Scene("KakuteiBPage1", "NAVI_不動産所得", IsBlue ? "申告一表_青_不動産所得" : "申告一表_白_不動産所得", () => !IsFudosan);
                        yield return new Scene("KakuteiBPage1", "NAVI_不動産所得", "申告一表_不動産所得", () => IsFudosan);
                        yield return new Scene("KakuteiBPage1", "NAVI_専従者給与（控除）額の合計額", "申告一表_専従者給与（控除）額の合計額", () => IsCheckedSenjuJIgyosha);
                        yield return new Scene("KakuteiBPage1", "NAVI_青色申告特別控除額", "申告一表_青色申告特別控除額", () => IsBlue);
                        break;
                    }
                case "利子所得":
                    {
                        yield return new Scene("KakuteiBPage1", "NAVI_利子所得", "申告一表_利子所得");
                        break;
                    }
                case "配当所得":
                    {
                        // The only case using the TYPE2 breakdown. It also adds the
                        // "NAVI_住民税事業税に関する事項" scene, which no other key yields.
                        yield return new Scene("KakuteiBPage2", "NAVI_所得の内訳", "申告二表_所得の内訳TYPE2");
                        yield return new Scene("KakuteiBPage2", "NAVI_住民税事業税に関する事項", "申告二表_住民税・事業税に関する事項");
                        yield return new Scene("KakuteiBPage1", "NAVI_配当所得", "申告一表_配当所得");
                        yield return new Scene("KakuteiBPage1", "NAVI_配当控除", "申告一表_配当控除");
                        break;
                    }
            }
        }
    }
}
