/*
 * Turns a year of per-month attendance summaries into read-only display strings: fourteen values
 * for each of twelve month columns, one total per value, and four header labels for the
 * user-defined rows. The constructor stores a pay-entry list and an attendance list and then calls
 * SetInitialProperties once. That method runs SetHeader, then each month setter with the entries
 * at the same index of both lists, then SetTotal_ヒサゴ. A month is filled only when its pay entry
 * exists and is flagged Is支給対象. Optional rows stay null unless MeisaiKomokuModelManager has their
 * item configured, and GensenChoshuboBizLogic formats the numbers using the company time format.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.DataObject;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models
{
    /// <summary>
    /// 源泉徴収簿（勤怠集計Listをdictに詰めている）
    /// 
    /// 月区分1から12の並びは勤怠集計Listの並び、要注意
    /// </summary>
    public class GensenChoshuboKintaiModel
    {
        /// <summary>
        /// Pay entries, one per month column by position: index 0 feeds 月区分1 and index 11 feeds
        /// 月区分12. This class reads only Is支給対象 from each entry, to decide whether a month is shown
        /// and whether its attendance counts toward the totals.
        /// </summary>
        List<給与賞与等明細> _給与手当等支給明細List;
        /// <summary>
        /// Attendance summaries, paired with the pay entries by index. The month setters read an
        /// entry without a null check, and the totals read it with ElementAt. So wherever the pay
        /// entry at an index is payable, this list must also have an entry at that index.
        /// </summary>
        List<勤怠集計情報> _勤怠集計情報List;
        EmployeeModel _employeeModel;
        /// <summary>
        /// Decides which optional rows appear. When Get明細項目 returns null for a kind, that kind's
        /// header, monthly strings and total are all left null. A non-null result enables the row
        /// and, for the four user-defined rows, supplies the header text through 明細項目名.
        /// </summary>
        MeisaiKomokuModelManager _meisaiModelManager;
        /// <summary>
        /// Only PaymentRule.時間の表示形式 is read from here, through 時間表現(). It must be non-null before
        /// construction, because every hour value formatted during construction goes through it.
        /// </summary>
        CommonMasterModel _commonMasterModel;
        /// <summary>
        /// Created in the constructor before any setter runs. Its Get日数String and Get時間String turn
        /// the day and hour numbers into the stored display strings.
        /// </summary>
        Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.BizLogics.GensenChoshuboBizLogic _bizLogic;

        #region private money properties

        /// <summary>
        /// Header labels for the four user-defined rows, set only by SetHeader from the configured
        /// item names. Each stays null when its item kind is not configured.
        /// </summary>
        protected string _ユーザー定義_欠勤日数1_Header;
        protected string _ユーザー定義_欠勤日数2_Header;
        protected string _ユーザー定義_労働時間1_Header;
        protected string _ユーザー定義_労働時間2_Header;


        /// <summary>
        /// Month column 1, filled by Set月区分1_ヒサゴ from index 0 of both lists. The whole group stays
        /// null when that pay entry is missing or not payable. Any single optional field also stays
        /// null when its item kind is not configured.
        /// </summary>
        protected string _所定労働日数_月区分1;
        protected string _有給休暇日数_月区分1;
        protected string _その他休暇日数_月区分1;
        protected string _ユーザー定義欠勤日数1_月区分1;
        protected string _所定内労働時間_月区分1;
        protected string _深夜労働時間_月区分1;
        protected string _ユーザー定義労働時間1_月区分1;
        protected string _休日労働日数_月区分1;
        protected string _特別休暇日数_月区分1;
        protected string _代替休暇日数_月区分1;
        protected string _ユーザー定義欠勤日数2_月区分1;
        protected string _早出残業時間_月区分1;
        protected string _休日出勤時間_月区分1;
        protected string _ユーザー定義労働時間2_月区分1;
        /// <summary>
        /// Month column 2, filled by Set月区分2_ヒサゴ from index 1, under the same null rules as month
        /// column 1.
        /// </summary>
        protected string _所定労働日数_月区分2;
        protected string _有給休暇日数_月区分2;
        protected string _その他休暇日数_月区分2;
        protected string _ユーザー定義欠勤日数1_月区分2;
        protected string _所定内労働時間_月区分2;
        protected string _深夜労働時間_月区分2;
        protected string _ユーザー定義労働時間1_月区分2;
        protected string _休日労働日数_月区分2;
        protected string _特別休暇日数_月区分2;
        protected string _代替休暇日数_月区分2;
        protected string _ユーザー定義欠勤日数2_月区分2;
        protected string _早出残業時間_月区分2;
        protected string _休日出勤時間_月区分2;
        protected string _ユーザー定義労働時間2_月区分2;
        /// <summary>
        /// Month column 3, filled by Set月区分3_ヒサゴ from index 2. Every field stays null when the
        /// third pay entry is absent or not payable.
        /// </summary>
        protected string _所定労働日数_月区分3;
        protected string _有給休暇日数_月区分3;
        protected string _その他休暇日数_月区分3;
        protected string _ユーザー定義欠勤日数1_月区分3;
        protected string _所定内労働時間_月区分3;
        protected string _深夜労働時間_月区分3;
        protected string _ユーザー定義労働時間1_月区分3;
        protected string _休日労働日数_月区分3;
        protected string _特別休暇日数_月区分3;
        protected string _代替休暇日数_月区分3;
        protected string _ユーザー定義欠勤日数2_月区分3;
        protected string _早出残業時間_月区分3;
        protected string _休日出勤時間_月区分3;
        protected string _ユーザー定義労働時間2_月区分3;
        /// <summary>
        /// Month column 4, filled by Set月区分4_ヒサゴ from index 3 of both lists.
        /// </summary>
        protected string _所定労働日数_月区分4;
        protected string _有給休暇日数_月区分4;
        protected string _その他休暇日数_月区分4;
        protected string _ユーザー定義欠勤日数1_月区分4;
        protected string _所定内労働時間_月区分4;
        protected string _深夜労働時間_月区分4;
        protected string _ユーザー定義労働時間1_月区分4;
        protected string _休日労働日数_月区分4;
        protected string _特別休暇日数_月区分4;
        protected string _代替休暇日数_月区分4;
        protected string _ユーザー定義欠勤日数2_月区分4;
        protected string _早出残業時間_月区分4;
        protected string _休日出勤時間_月区分4;
        protected string _ユーザー定義労働時間2_月区分4;
        /// <summary>
        /// Month column 5, filled by Set月区分5_ヒサゴ from index 4 of both lists.
        /// </summary>
        protected string _所定労働日数_月区分5;
        protected string _有給休暇日数_月区分5;
        protected string _その他休暇日数_月区分5;
        protected string _ユーザー定義欠勤日数1_月区分5;
        protected string _所定内労働時間_月区分5;
        protected string _深夜労働時間_月区分5;
        protected string _ユーザー定義労働時間1_月区分5;
        protected string _休日労働日数_月区分5;
        protected string _特別休暇日数_月区分5;
        protected string _代替休暇日数_月区分5;
        protected string _ユーザー定義欠勤日数2_月区分5;
        protected string _早出残業時間_月区分5;
        protected string _休日出勤時間_月区分5;
        protected string _ユーザー定義労働時間2_月区分5;
        /// <summary>
        /// Month column 6, filled by Set月区分6_ヒサゴ from index 5 of both lists.
        /// </summary>
        protected string _所定労働日数_月区分6;
        protected string _有給休暇日数_月区分6;
        protected string _その他休暇日数_月区分6;
        protected string _ユーザー定義欠勤日数1_月区分6;
        protected string _所定内労働時間_月区分6;
        protected string _深夜労働時間_月区分6;
        protected string _ユーザー定義労働時間1_月区分6;
        protected string _休日労働日数_月区分6;
        protected string _特別休暇日数_月区分6;
        protected string _代替休暇日数_月区分6;
        protected string _ユーザー定義欠勤日数2_月区分6;
        protected string _早出残業時間_月区分6;
        protected string _休日出勤時間_月区分6;
        protected string _ユーザー定義労働時間2_月区分6;
        /// <summary>
        /// Month column 7, filled by Set月区分7_ヒサゴ from index 6 of both lists.
        /// </summary>
        protected string _所定労働日数_月区分7;
        protected string _有給休暇日数_月区分7;
        protected string _その他休暇日数_月区分7;
        protected string _ユーザー定義欠勤日数1_月区分7;
        protected string _所定内労働時間_月区分7;
        protected string _深夜労働時間_月区分7;
        protected string _ユーザー定義労働時間1_月区分7;
        protected string _休日労働日数_月区分7;
        protected string _特別休暇日数_月区分7;
        protected string _代替休暇日数_月区分7;
        protected string _ユーザー定義欠勤日数2_月区分7;
        protected string _早出残業時間_月区分7;
        protected string _休日出勤時間_月区分7;
        protected string _ユーザー定義労働時間2_月区分7;
        /// <summary>
        /// Month column 8, filled by Set月区分8_ヒサゴ from index 7 of both lists.
        /// </summary>
        protected string _所定労働日数_月区分8;
        protected string _有給休暇日数_月区分8;
        protected string _その他休暇日数_月区分8;
        protected string _ユーザー定義欠勤日数1_月区分8;
        protected string _所定内労働時間_月区分8;
        protected string _深夜労働時間_月区分8;
        protected string _ユーザー定義労働時間1_月区分8;
        protected string _休日労働日数_月区分8;
        protected string _特別休暇日数_月区分8;
        protected string _代替休暇日数_月区分8;
        protected string _ユーザー定義欠勤日数2_月区分8;
        protected string _早出残業時間_月区分8;
        protected string _休日出勤時間_月区分8;
        protected string _ユーザー定義労働時間2_月区分8;
        /// <summary>
        /// Month column 9, filled by Set月区分9_ヒサゴ from index 8 of both lists.
        /// </summary>
        protected string _所定労働日数_月区分9;
        protected string _有給休暇日数_月区分9;
        protected string _その他休暇日数_月区分9;
        protected string _ユーザー定義欠勤日数1_月区分9;
        protected string _所定内労働時間_月区分9;
        protected string _深夜労働時間_月区分9;
        protected string _ユーザー定義労働時間1_月区分9;
        protected string _休日労働日数_月区分9;
        protected string _特別休暇日数_月区分9;
        protected string _代替休暇日数_月区分9;
        protected string _ユーザー定義欠勤日数2_月区分9;
        protected string _早出残業時間_月区分9;
        protected string _休日出勤時間_月区分9;
        protected string _ユーザー定義労働時間2_月区分9;
        /// <summary>
        /// Month column 10, filled by Set月区分10_ヒサゴ from index 9. With a pay list of nine entries
        /// this whole group stays null.
        /// </summary>
        protected string _所定労働日数_月区分10;
        protected string _有給休暇日数_月区分10;
        protected string _その他休暇日数_月区分10;
        protected string _ユーザー定義欠勤日数1_月区分10;
        protected string _所定内労働時間_月区分10;
        protected string _深夜労働時間_月区分10;
        protected string _ユーザー定義労働時間1_月区分10;
        protected string _休日労働日数_月区分10;
        protected string _特別休暇日数_月区分10;
        protected string _代替休暇日数_月区分10;
        protected string _ユーザー定義欠勤日数2_月区分10;
        protected string _早出残業時間_月区分10;
        protected string _休日出勤時間_月区分10;
        protected string _ユーザー定義労働時間2_月区分10;
        /// <summary>
        /// Month column 11, filled by Set月区分11_ヒサゴ from index 10 of both lists.
        /// </summary>
        protected string _所定労働日数_月区分11;
        protected string _有給休暇日数_月区分11;
        protected string _その他休暇日数_月区分11;
        protected string _ユーザー定義欠勤日数1_月区分11;
        protected string _所定内労働時間_月区分11;
        protected string _深夜労働時間_月区分11;
        protected string _ユーザー定義労働時間1_月区分11;
        protected string _休日労働日数_月区分11;
        protected string _特別休暇日数_月区分11;
        protected string _代替休暇日数_月区分11;
        protected string _ユーザー定義欠勤日数2_月区分11;
        protected string _早出残業時間_月区分11;
        protected string _休日出勤時間_月区分11;
        protected string _ユーザー定義労働時間2_月区分11;
        /// <summary>
        /// Month column 12, filled by Set月区分12_ヒサゴ from index 11, the last position any month
        /// column reads.
        /// </summary>
        protected string _所定労働日数_月区分12;
        protected string _有給休暇日数_月区分12;
        protected string _その他休暇日数_月区分12;
        protected string _ユーザー定義欠勤日数1_月区分12;
        protected string _所定内労働時間_月区分12;
        protected string _深夜労働時間_月区分12;
        protected string _ユーザー定義労働時間1_月区分12;
        protected string _休日労働日数_月区分12;
        protected string _特別休暇日数_月区分12;
        protected string _代替休暇日数_月区分12;
        protected string _ユーザー定義欠勤日数2_月区分12;
        protected string _早出残業時間_月区分12;
        protected string _休日出勤時間_月区分12;
        protected string _ユーザー定義労働時間2_月区分12;
        /// <summary>
        /// Total column, written only by SetTotal_ヒサゴ from raw decimal sums, not from the month
        /// strings above. 所定労働日数_計 and 所定内労働時間_計 are always set, even to a zero sum. The other
        /// twelve stay null when their item kind is not configured.
        /// </summary>
        protected string _所定労働日数_計;
        protected string _有給休暇日数_計;
        protected string _その他休暇日数_計;
        protected string _ユーザー定義欠勤日数1_計;
        protected string _所定内労働時間_計;
        protected string _深夜労働時間_計;
        protected string _ユーザー定義労働時間1_計;
        protected string _休日労働日数_計;
        protected string _特別休暇日数_計;
        protected string _代替休暇日数_計;
        protected string _ユーザー定義欠勤日数2_計;
        protected string _早出残業時間_計;
        protected string _休日出勤時間_計;
        protected string _ユーザー定義労働時間2_計;

        #endregion

        /// <summary>
        /// Every display value is computed here, once. The properties only return stored strings,
        /// so later changes to the passed lists or models are not reflected. Nothing in this class
        /// reads the employee parameters.
        /// </summary>
        public GensenChoshuboKintaiModel(long empID,
            EmployeeModel employeeModel,
            List<給与賞与等明細> 給与手当等支給明細List,
            List<勤怠集計情報> 勤怠集計情報List,
            CommonMasterModel commonMasterModel,
            MeisaiKomokuModelManager meisaiModelManager)
        {
            // Must be created before SetInitialProperties runs, because every month setter and the
            // totals format through it.
            this._bizLogic = new Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.BizLogics.GensenChoshuboBizLogic();
            this._給与手当等支給明細List = 給与手当等支給明細List;
            this._勤怠集計情報List = 勤怠集計情報List;
            this._employeeModel = employeeModel;
            this._meisaiModelManager = meisaiModelManager;
            this._commonMasterModel = commonMasterModel;
            // Called last, because it reads every field assigned above. It is a virtual call made
            // during construction, so an override in a derived class runs before that class's own
            // constructor body has set anything.
            SetInitialProperties();
        }

        #region メソッド

        /// <summary>
        /// Returns the stored 諸休暇_有暇 only when that kind is configured, otherwise null. Get日数String
        /// then receives null rather than the number, which keeps an unconfigured row out of the
        /// month column. The parameter holds an attendance summary despite its name.
        /// </summary>
        private decimal? Get諸休暇_有暇(勤怠集計情報 kyuyo)
        {
            // The manager is queried again on every call. With twelve optional rows across twelve
            // months, that is 144 lookups during construction, plus more for the header and the
            // totals.
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_有暇);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.諸休暇_有暇;
            }
        }

        /// <summary>
        /// Gate for the その他休暇日数 row: yields 諸休暇_他 when that kind is configured, null otherwise.
        /// </summary>
        private decimal? Get諸休暇_他(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_他);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.諸休暇_他;
            }
        }

        /// <summary>
        /// Gate for the first user-defined absence row, whose header SetHeader also takes from the
        /// 欠勤_上 item. It yields 欠勤_上 when configured and null otherwise.
        /// </summary>
        private decimal? Get欠勤_上(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.欠勤_上);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.欠勤_上;
            }
        }

        /// <summary>
        /// Gate for the late-night hours row: yields 労働時間_深夜 when configured, null otherwise. The
        /// caller formats the result as hours, not days.
        /// </summary>
        private decimal? Get労働時間_深夜(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_深夜);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.労働時間_深夜;
            }
        }

        /// <summary>
        /// Gate for the first user-defined hours row, matching the header taken from the 労働時間_空欄上
        /// item. It yields 労働時間_空欄上 when configured and null otherwise.
        /// </summary>
        private decimal? Get労働時間_空欄上(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_空欄上);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.労働時間_空欄上;
            }
        }

        /// <summary>
        /// Gate for the holiday work days row: yields 労働日数_休日 when configured, null otherwise.
        /// </summary>
        private decimal? Get労働日数_休日(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働日数_休日);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.労働日数_休日;
            }
        }

        /// <summary>
        /// Gate for the special leave row: yields 諸休暇_特別 when configured, null otherwise.
        /// </summary>
        private decimal? Get諸休暇_特別(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_特別);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.諸休暇_特別;
            }
        }

        /// <summary>
        /// Gate for the substitute leave row, which fills the 代替休暇日数 fields. It yields 諸休暇_代休 when
        /// configured and null otherwise.
        /// </summary>
        private decimal? Get諸休暇_代休(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_代休);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.諸休暇_代休;
            }
        }

        /// <summary>
        /// Gate for the second user-defined absence row, paired with the 欠勤_下 header. It yields
        /// 欠勤_下 when configured and null otherwise.
        /// </summary>
        private decimal? Get欠勤_下(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.欠勤_下);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.欠勤_下;
            }
        }

        /// <summary>
        /// Gate for the early and overtime hours row: yields 労働時間_早出残業 when configured, null
        /// otherwise.
        /// </summary>
        private decimal? Get労働時間_早出残業(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_早出残業);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.労働時間_早出残業;
            }
        }

        /// <summary>
        /// Gate for the holiday work hours row: yields 労働時間_休日出勤 when configured, null otherwise.
        /// It is separate from the holiday work days row above.
        /// </summary>
        private decimal? Get労働時間_休日出勤(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_休日出勤);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.労働時間_休日出勤;
            }
        }

        /// <summary>
        /// Gate for the second user-defined hours row, paired with the 労働時間_空欄下 header. It yields
        /// 労働時間_空欄下 when configured and null otherwise.
        /// </summary>
        private decimal? Get労働時間_空欄下(勤怠集計情報 kyuyo)
        {
            var model = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_空欄下);
            if (model == null)
            {
                return null;
            }
            else
            {
                return kyuyo.労働時間_空欄下;
            }
        }
        #endregion

        #region すごく重い

        /// <summary>
        /// Fills the whole model in a fixed order: headers, then months 1 to 12 by list index 0 to
        /// 11, then totals. ElementAtOrDefault gives null past the end of a list, so shorter lists
        /// simply leave later months empty. For example, nine pay entries fill 月区分1 to 月区分9 and
        /// leave 10 to 12 null.
        /// </summary>
        protected virtual void SetInitialProperties()
        {
            // Depends only on the detail-item manager, not on either list, so it could run in any
            // position. It runs first.
            SetHeader();
            // Both lists are indexed the same way. A missing attendance entry next to a payable
            // pay entry therefore reaches the setter as a default value, which the setter
            // dereferences.
            Set月区分1_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(0), this._給与手当等支給明細List.ElementAtOrDefault(0));
            Set月区分2_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(1), this._給与手当等支給明細List.ElementAtOrDefault(1));
            Set月区分3_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(2), this._給与手当等支給明細List.ElementAtOrDefault(2));
            Set月区分4_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(3), this._給与手当等支給明細List.ElementAtOrDefault(3));
            Set月区分5_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(4), this._給与手当等支給明細List.ElementAtOrDefault(4));
            Set月区分6_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(5), this._給与手当等支給明細List.ElementAtOrDefault(5));
            Set月区分7_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(6), this._給与手当等支給明細List.ElementAtOrDefault(6));
            Set月区分8_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(7), this._給与手当等支給明細List.ElementAtOrDefault(7));
            Set月区分9_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(8), this._給与手当等支給明細List.ElementAtOrDefault(8));
            Set月区分10_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(9), this._給与手当等支給明細List.ElementAtOrDefault(9));
            Set月区分11_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(10), this._給与手当等支給明細List.ElementAtOrDefault(10));
            Set月区分12_ヒサゴ(this._勤怠集計情報List.ElementAtOrDefault(11), this._給与手当等支給明細List.ElementAtOrDefault(11));
            // Runs after the months but shares nothing with them. It loops over the whole pay list
            // itself instead of stopping at twelve, so pay entries past index 11 add to the totals
            // without having a month column.
            SetTotal_ヒサゴ();
        }

        /// <summary>
        /// Copies the configured item name into each of the four user-defined header fields. A kind
        /// that is not configured leaves its header null, and the month and total values for that
        /// row are null as well.
        /// </summary>
        protected virtual void SetHeader()
        {
            // The 欠勤_上 item labels the first user-defined absence row.
            MeisaiKomokuModel itemMeta10 = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.欠勤_上);
            if (itemMeta10 != null)
            {
                _ユーザー定義_欠勤日数1_Header = itemMeta10.明細項目名;
            }

            // The 欠勤_下 item labels the second user-defined absence row.
            MeisaiKomokuModel itemMeta11 = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.欠勤_下);
            if (itemMeta11 != null)
            {
                _ユーザー定義_欠勤日数2_Header = itemMeta11.明細項目名;
            }

            // The 労働時間_空欄上 item labels the first user-defined hours row.
            MeisaiKomokuModel itemMeta15 = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_空欄上);
            if (itemMeta15 != null)
            {
                _ユーザー定義_労働時間1_Header = itemMeta15.明細項目名;
            }

            // The 労働時間_空欄下 item labels the second user-defined hours row.
            MeisaiKomokuModel itemMeta16 = this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_空欄下);
            if (itemMeta16 != null)
            {
                _ユーザー定義_労働時間2_Header = itemMeta16.明細項目名;
            }

        }

        /// <summary>
        /// Fills month column 1 from the first attendance summary. The guard looks only at the pay
        /// entry: when it is missing or not payable, the method returns before touching kintai, and
        /// every month-1 field keeps its null default.
        /// </summary>
        private void Set月区分1_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // A payable pay entry here means kintai is read without its own null check.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            // The scheduled days and scheduled hours rows bypass the configuration gates, so they
            // are formatted for every payable month even when the other rows are hidden.
            this._所定労働日数_月区分1 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            // Each optional row goes through its Get helper, so an unconfigured kind reaches
            // Get日数String as null instead of its stored value.
            this._有給休暇日数_月区分1 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分1 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分1 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            // Hour rows also pass the company time format, which is read from the payment rule
            // again for each hour value.
            this._所定内労働時間_月区分1 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分1 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分1 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分1 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分1 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分1 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分1 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分1 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分1 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分1 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }
        /// <summary>
        /// Fills month column 2 from index 1, with the same guard and the same field-to-source
        /// mapping as month 1.
        /// </summary>
        private void Set月区分2_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // If the second pay entry is absent or not payable, every month-2 field stays null,
            // and that entry is also skipped in the totals.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分2 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分2 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分2 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分2 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分2 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分2 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分2 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分2 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分2 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分2 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分2 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分2 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分2 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分2 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 3 from index 2. As in every month setter, only scheduled days and
        /// scheduled hours ignore the item configuration.
        /// </summary>
        private void Set月区分3_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // The guard uses the pay entry alone. The attendance entry at index 2 is read only
            // after the pay entry passes.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分3 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分3 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分3 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分3 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分3 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分3 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分3 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分3 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分3 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分3 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分3 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分3 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分3 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分3 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 4 from index 3 of both lists.
        /// </summary>
        private void Set月区分4_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // Month 4 is left null if the fourth pay entry is missing or not payable, even when
            // attendance data exists at index 3.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分4 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分4 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分4 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分4 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分4 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分4 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分4 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分4 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分4 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分4 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分4 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分4 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分4 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分4 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 5 from index 4 of both lists, with day rows through Get日数String and
        /// hour rows through Get時間String.
        /// </summary>
        private void Set月区分5_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // A pay list with only four entries yields null here, so month 5 and every later month
            // stay empty.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分5 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分5 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分5 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分5 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分5 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分5 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分5 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分5 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分5 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分5 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分5 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分5 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分5 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分5 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 6 from index 5 of both lists.
        /// </summary>
        private void Set月区分6_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // The non-payable case skips the whole column, so an optional row is never half-filled
            // for a given month.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分6 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分6 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分6 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分6 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分6 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分6 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分6 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分6 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分6 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分6 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分6 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分6 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分6 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分6 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 7 from index 6 of both lists.
        /// </summary>
        private void Set月区分7_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // The same pay-entry guard as the other months: a missing or non-payable entry leaves
            // month 7 null.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分7 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分7 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分7 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分7 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分7 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分7 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分7 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分7 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分7 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分7 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分7 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分7 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分7 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分7 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 8 from index 7 of both lists.
        /// </summary>
        private void Set月区分8_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // Only the payable flag decides visibility. The attendance values are not checked for
            // zero, so a payable month with zero hours still gets formatted strings.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分8 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分8 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分8 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分8 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分8 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分8 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分8 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分8 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分8 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分8 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分8 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分8 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分8 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分8 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 9 from index 8 of both lists.
        /// </summary>
        private void Set月区分9_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // Month 9 is left null if the ninth pay entry is missing or not payable.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分9 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分9 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分9 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分9 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分9 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分9 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分9 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分9 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分9 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分9 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分9 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分9 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分9 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分9 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 10 from index 9 of both lists.
        /// </summary>
        private void Set月区分10_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // Month 10 is left null if the tenth pay entry is missing or not payable.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分10 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分10 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分10 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分10 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分10 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分10 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分10 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分10 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分10 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分10 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分10 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分10 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分10 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分10 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 11 from index 10 of both lists.
        /// </summary>
        private void Set月区分11_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // Month 11 is left null if the eleventh pay entry is missing or not payable.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分11 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分11 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分11 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分11 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分11 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分11 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分11 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分11 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分11 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分11 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分11 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分11 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分11 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分11 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Fills month column 12 from index 11, the last index any month setter reads.
        /// </summary>
        private void Set月区分12_ヒサゴ(勤怠集計情報 kintai, 給与賞与等明細 kyuyo)
        {
            // Month 12 is left null if the twelfth pay entry is missing or not payable. Entries
            // beyond index 11 are read only by SetTotal_ヒサゴ.
            if (kyuyo == null ||
            !kyuyo.Is支給対象)
            {
                return;
            }
            this._所定労働日数_月区分12 = this._bizLogic.Get日数String(kintai.労働日数_所定);
            this._有給休暇日数_月区分12 = this._bizLogic.Get日数String(this.Get諸休暇_有暇(kintai));
            this._その他休暇日数_月区分12 = this._bizLogic.Get日数String(this.Get諸休暇_他(kintai));
            this._ユーザー定義欠勤日数1_月区分12 = this._bizLogic.Get日数String(this.Get欠勤_上(kintai));
            this._所定内労働時間_月区分12 = this._bizLogic.Get時間String(kintai.労働時間_所定内, this.時間表現());
            this._深夜労働時間_月区分12 = this._bizLogic.Get時間String(this.Get労働時間_深夜(kintai), this.時間表現());
            this._ユーザー定義労働時間1_月区分12 = this._bizLogic.Get時間String(this.Get労働時間_空欄上(kintai), this.時間表現());
            this._休日労働日数_月区分12 = this._bizLogic.Get日数String(this.Get労働日数_休日(kintai));
            this._特別休暇日数_月区分12 = this._bizLogic.Get日数String(this.Get諸休暇_特別(kintai));
            this._代替休暇日数_月区分12 = this._bizLogic.Get日数String(this.Get諸休暇_代休(kintai));
            this._ユーザー定義欠勤日数2_月区分12 = this._bizLogic.Get日数String(this.Get欠勤_下(kintai));
            this._早出残業時間_月区分12 = this._bizLogic.Get時間String(this.Get労働時間_早出残業(kintai), this.時間表現());
            this._休日出勤時間_月区分12 = this._bizLogic.Get時間String(this.Get労働時間_休日出勤(kintai), this.時間表現());
            this._ユーザー定義労働時間2_月区分12 = this._bizLogic.Get時間String(this.Get労働時間_空欄下(kintai), this.時間表現());
        }

        /// <summary>
        /// Returns a fresh accumulator with all fourteen keys at zero on each call, so totals never
        /// carry over between calls. The key strings must match those used in AddValue and
        /// SetTotal_ヒサゴ exactly. A key missing here makes AddValue throw KeyNotFoundException,
        /// because += reads the entry before writing it.
        /// </summary>
        private Dictionary<string, decimal> GetTotalDictionary()
        {
            return new Dictionary<string, decimal>(){
                {"所定労働日数_計",decimal.Zero},
                {"有給休暇日数_計",decimal.Zero},
                {"その他休暇日数_計",decimal.Zero},
                {"ユーザー定義欠勤日数1_計",decimal.Zero},
                {"所定内労働時間_計",decimal.Zero},
                {"深夜労働時間_計",decimal.Zero},
                {"ユーザー定義労働時間1_計",decimal.Zero},
                {"休日労働日数_計",decimal.Zero},
                {"特別休暇日数_計",decimal.Zero},
                {"代替休暇日数_計",decimal.Zero},
                {"ユーザー定義欠勤日数2_計",decimal.Zero},
                {"早出残業時間_計",decimal.Zero},
                {"休日出勤時間_計",decimal.Zero},
                {"ユーザー定義労働時間2_計",decimal.Zero},
            };
        }

        /// <summary>
        /// Adds all fourteen raw attendance values from one summary into the accumulator, whether
        /// or not each kind is configured. Configuration is applied only when SetTotal_ヒサゴ formats
        /// the sums. The dictionary is updated in place.
        /// </summary>
        private void AddValue(勤怠集計情報 src, ref Dictionary<string, decimal> dest)
        {
            // Example: payable months with 労働日数_所定 of 20, 21 and 19 leave this key at 60 after
            // three calls.
            dest["所定労働日数_計"] += src.労働日数_所定;
            dest["有給休暇日数_計"] += src.諸休暇_有暇;
            dest["その他休暇日数_計"] += src.諸休暇_他;
            dest["ユーザー定義欠勤日数1_計"] += src.欠勤_上;
            // Hours are summed as plain decimals, in the same units the attendance summary stores.
            // The time format is applied only once, to the final sum.
            dest["所定内労働時間_計"] += src.労働時間_所定内;
            dest["深夜労働時間_計"] += src.労働時間_深夜;
            dest["ユーザー定義労働時間1_計"] += src.労働時間_空欄上;
            dest["休日労働日数_計"] += src.労働日数_休日;
            dest["特別休暇日数_計"] += src.諸休暇_特別;
            dest["代替休暇日数_計"] += src.諸休暇_代休;
            dest["ユーザー定義欠勤日数2_計"] += src.欠勤_下;
            dest["早出残業時間_計"] += src.労働時間_早出残業;
            dest["休日出勤時間_計"] += src.労働時間_休日出勤;
            dest["ユーザー定義労働時間2_計"] += src.労働時間_空欄下;
        }

        /// <summary>
        /// Sums attendance for every payable pay entry and formats the fourteen totals. Say months
        /// 1 to 3 are payable with 20, 21 and 19 scheduled days, and month 4 is not payable with
        /// 22. Then 所定労働日数_計 is formatted from 60 and month 4 adds nothing. With no payable
        /// entries, scheduled days and hours are formatted from zero.
        /// </summary>
        private void SetTotal_ヒサゴ()
        {
            Dictionary<string, decimal> totals = GetTotalDictionary();
            // Tracks the position in the pay list so the attendance entry at the same index can be
            // fetched. It advances for every entry, payable or not.
            int index = 0;
            foreach (給与賞与等明細 kyuyo in this._給与手当等支給明細List)
            {
                // Non-payable entries are skipped here, the same rule the month setters use. A
                // total therefore never includes a month whose column is empty for that reason.
                if (kyuyo.Is支給対象)
                {
                    // ElementAt throws ArgumentOutOfRangeException when the attendance list is
                    // shorter than the pay list at a payable index. Unlike the month setters, it
                    // does not substitute a default.
                    勤怠集計情報 kintai = this._勤怠集計情報List.ElementAt(index);
                    AddValue(kintai, ref totals);
                }
                index = index + 1;
            }
            // Always set, with no configuration check, matching the month setters for this row.
            this._所定労働日数_計 = this._bizLogic.Get日数String(totals["所定労働日数_計"]);
            // When a kind is not configured, its accumulated sum is discarded and the total stays
            // null, consistent with the empty month strings for that row.
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_有暇) != null)
            {
                this._有給休暇日数_計 = this._bizLogic.Get日数String(totals["有給休暇日数_計"]);
            }
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_他) != null)
            {
                this._その他休暇日数_計 = this._bizLogic.Get日数String(totals["その他休暇日数_計"]);
            }
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.欠勤_上) != null)
            {
                this._ユーザー定義欠勤日数1_計 = this._bizLogic.Get日数String(totals["ユーザー定義欠勤日数1_計"]);
            }
            // Scheduled hours are also always set, and are formatted with the company time format.
            this._所定内労働時間_計 = this._bizLogic.Get時間String(totals["所定内労働時間_計"], this.時間表現());
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_深夜) != null)
            {
                this._深夜労働時間_計 = this._bizLogic.Get時間String(totals["深夜労働時間_計"], this.時間表現());
            }
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_空欄上) != null)
            {
                this._ユーザー定義労働時間1_計 = this._bizLogic.Get時間String(totals["ユーザー定義労働時間1_計"], this.時間表現());
            }
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働日数_休日) != null)
            {
                this._休日労働日数_計 = this._bizLogic.Get日数String(totals["休日労働日数_計"]);
            }
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_特別) != null)
            {
                this._特別休暇日数_計 = this._bizLogic.Get日数String(totals["特別休暇日数_計"]);
            }
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_代休) != null)
            {
                this._代替休暇日数_計 = this._bizLogic.Get日数String(totals["代替休暇日数_計"]);
            }
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.欠勤_下) != null)
            {
                this._ユーザー定義欠勤日数2_計 = this._bizLogic.Get日数String(totals["ユーザー定義欠勤日数2_計"]);
            }
            // The hour totals pass the time format just as the month hours do, so sums and month
            // values read in the same notation.
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_早出残業) != null)
            {
                this._早出残業時間_計 = this._bizLogic.Get時間String(totals["早出残業時間_計"], this.時間表現());
            }
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_休日出勤) != null)
            {
                this._休日出勤時間_計 = this._bizLogic.Get時間String(totals["休日出勤時間_計"], this.時間表現());
            }
            if (this._meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_空欄下) != null)
            {
                this._ユーザー定義労働時間2_計 = this._bizLogic.Get時間String(totals["ユーザー定義労働時間2_計"], this.時間表現());
            }
        }


        /// <summary>
        /// 会社の時間表現区分
        /// </summary>
        /// <returns></returns>
        Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule.時間の表示形式区分 時間表現()
        {
            // Reads the company time display setting from the payment rule. Every hour value in
            // the month columns and totals is formatted through this call.
            return this._commonMasterModel.PaymentRule.時間の表示形式;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Label for the first user-defined absence row, taken from the 欠勤_上 item name. It is null
        /// when that item is not configured.
        /// </summary>
        public string ユーザー定義_欠勤日数1_Header
        {
            get { return this._ユーザー定義_欠勤日数1_Header; }
        }

        /// <summary>
        /// Label for the second user-defined absence row, taken from the 欠勤_下 item name. It is null
        /// when that item is not configured.
        /// </summary>
        public string ユーザー定義_欠勤日数2_Header
        {
            get { return this._ユーザー定義_欠勤日数2_Header; }
        }

        /// <summary>
        /// Label for the first user-defined hours row, taken from the 労働時間_空欄上 item name.
        /// </summary>
        public string ユーザー定義_労働時間1_Header
        {
            get { return this._ユーザー定義_労働時間1_Header; }
        }

        /// <summary>
        /// Label for the second user-defined hours row, taken from the 労働時間_空欄下 item name.
        /// </summary>
        public string ユーザー定義_労働時間2_Header
        {
            get { return this._ユーザー定義_労働時間2_Header; }
        }

        /// <summary>
        /// Month column 1 values, fixed at construction. Each is null when the first pay entry is
        /// missing or not payable. Optional rows are also null when their item kind is not
        /// configured.
        /// </summary>
        public string 所定労働日数_月区分1
        {
            get { return this._所定労働日数_月区分1; }
        }
        public string 有給休暇日数_月区分1
        {
            get { return this._有給休暇日数_月区分1; }
        }
        public string その他休暇日数_月区分1
        {
            get { return this._その他休暇日数_月区分1; }
        }
        public string ユーザー定義欠勤日数1_月区分1
        {
            get { return this._ユーザー定義欠勤日数1_月区分1; }
        }
        public string 所定内労働時間_月区分1
        {
            get { return this._所定内労働時間_月区分1; }
        }
        public string 深夜労働時間_月区分1
        {
            get { return this._深夜労働時間_月区分1; }
        }
        public string ユーザー定義労働時間1_月区分1
        {
            get { return this._ユーザー定義労働時間1_月区分1; }
        }
        public string 休日労働日数_月区分1
        {
            get { return this._休日労働日数_月区分1; }
        }
        public string 特別休暇日数_月区分1
        {
            get { return this._特別休暇日数_月区分1; }
        }
        public string 代替休暇日数_月区分1
        {
            get { return this._代替休暇日数_月区分1; }
        }
        public string ユーザー定義欠勤日数2_月区分1
        {
            get { return this._ユーザー定義欠勤日数2_月区分1; }
        }
        public string 早出残業時間_月区分1
        {
            get { return this._早出残業時間_月区分1; }
        }
        public string 休日出勤時間_月区分1
        {
            get { return this._休日出勤時間_月区分1; }
        }
        public string ユーザー定義労働時間2_月区分1
        {
            get { return this._ユーザー定義労働時間2_月区分1; }
        }
        /// <summary>
        /// Month column 2 values, built from index 1 of both lists, under the same null rules as
        /// month 1.
        /// </summary>
        public string 所定労働日数_月区分2
        {
            get { return this._所定労働日数_月区分2; }
        }
        public string 有給休暇日数_月区分2
        {
            get { return this._有給休暇日数_月区分2; }
        }
        public string その他休暇日数_月区分2
        {
            get { return this._その他休暇日数_月区分2; }
        }
        public string ユーザー定義欠勤日数1_月区分2
        {
            get { return this._ユーザー定義欠勤日数1_月区分2; }
        }
        public string 所定内労働時間_月区分2
        {
            get { return this._所定内労働時間_月区分2; }
        }
        public string 深夜労働時間_月区分2
        {
            get { return this._深夜労働時間_月区分2; }
        }
        public string ユーザー定義労働時間1_月区分2
        {
            get { return this._ユーザー定義労働時間1_月区分2; }
        }
        public string 休日労働日数_月区分2
        {
            get { return this._休日労働日数_月区分2; }
        }
        public string 特別休暇日数_月区分2
        {
            get { return this._特別休暇日数_月区分2; }
        }
        public string 代替休暇日数_月区分2
        {
            get { return this._代替休暇日数_月区分2; }
        }
        public string ユーザー定義欠勤日数2_月区分2
        {
            get { return this._ユーザー定義欠勤日数2_月区分2; }
        }
        public string 早出残業時間_月区分2
        {
            get { return this._早出残業時間_月区分2; }
        }
        public string 休日出勤時間_月区分2
        {
            get { return this._休日出勤時間_月区分2; }
        }
        public string ユーザー定義労働時間2_月区分2
        {
            get { return this._ユーザー定義労働時間2_月区分2; }
        }
        /// <summary>
        /// Month column 3 values, built from index 2 of both lists.
        /// </summary>
        public string 所定労働日数_月区分3
        {
            get { return this._所定労働日数_月区分3; }
        }
        public string 有給休暇日数_月区分3
        {
            get { return this._有給休暇日数_月区分3; }
        }
        public string その他休暇日数_月区分3
        {
            get { return this._その他休暇日数_月区分3; }
        }
        public string ユーザー定義欠勤日数1_月区分3
        {
            get { return this._ユーザー定義欠勤日数1_月区分3; }
        }
        public string 所定内労働時間_月区分3
        {
            get { return this._所定内労働時間_月区分3; }
        }
        public string 深夜労働時間_月区分3
        {
            get { return this._深夜労働時間_月区分3; }
        }
        public string ユーザー定義労働時間1_月区分3
        {
            get { return this._ユーザー定義労働時間1_月区分3; }
        }
        public string 休日労働日数_月区分3
        {
            get { return this._休日労働日数_月区分3; }
        }
        public string 特別休暇日数_月区分3
        {
            get { return this._特別休暇日数_月区分3; }
        }
        public string 代替休暇日数_月区分3
        {
            get { return this._代替休暇日数_月区分3; }
        }
        public string ユーザー定義欠勤日数2_月区分3
        {
            get { return this._ユーザー定義欠勤日数2_月区分3; }
        }
        public string 早出残業時間_月区分3
        {
            get { return this._早出残業時間_月区分3; }
        }
        public string 休日出勤時間_月区分3
        {
            get { return this._休日出勤時間_月区分3; }
        }
        public string ユーザー定義労働時間2_月区分3
        {
            get { return this._ユーザー定義労働時間2_月区分3; }
        }
        /// <summary>
        /// Month column 4 values, built from index 3 of both lists.
        /// </summary>
        public string 所定労働日数_月区分4
        {
            get { return this._所定労働日数_月区分4; }
        }
        public string 有給休暇日数_月区分4
        {
            get { return this._有給休暇日数_月区分4; }
        }
        public string その他休暇日数_月区分4
        {
            get { return this._その他休暇日数_月区分4; }
        }
        public string ユーザー定義欠勤日数1_月区分4
        {
            get { return this._ユーザー定義欠勤日数1_月区分4; }
        }
        public string 所定内労働時間_月区分4
        {
            get { return this._所定内労働時間_月区分4; }
        }
        public string 深夜労働時間_月区分4
        {
            get { return this._深夜労働時間_月区分4; }
        }
        public string ユーザー定義労働時間1_月区分4
        {
            get { return this._ユーザー定義労働時間1_月区分4; }
        }
        public string 休日労働日数_月区分4
        {
            get { return this._休日労働日数_月区分4; }
        }
        public string 特別休暇日数_月区分4
        {
            get { return this._特別休暇日数_月区分4; }
        }
        public string 代替休暇日数_月区分4
        {
            get { return this._代替休暇日数_月区分4; }
        }
        public string ユーザー定義欠勤日数2_月区分4
        {
            get { return this._ユーザー定義欠勤日数2_月区分4; }
        }
        public string 早出残業時間_月区分4
        {
            get { return this._早出残業時間_月区分4; }
        }
        public string 休日出勤時間_月区分4
        {
            get { return this._休日出勤時間_月区分4; }
        }
        public string ユーザー定義労働時間2_月区分4
        {
            get { return this._ユーザー定義労働時間2_月区分4; }
        }
        /// <summary>
        /// Month column 5 values, built from index 4 of both lists.
        /// </summary>
        public string 所定労働日数_月区分5
        {
            get { return this._所定労働日数_月区分5; }
        }
        public string 有給休暇日数_月区分5
        {
            get { return this._有給休暇日数_月区分5; }
        }
        public string その他休暇日数_月区分5
        {
            get { return this._その他休暇日数_月区分5; }
        }
        public string ユーザー定義欠勤日数1_月区分5
        {
            get { return this._ユーザー定義欠勤日数1_月区分5; }
        }
        public string 所定内労働時間_月区分5
        {
            get { return this._所定内労働時間_月区分5; }
        }
        public string 深夜労働時間_月区分5
        {
            get { return this._深夜労働時間_月区分5; }
        }
        public string ユーザー定義労働時間1_月区分5
        {
            get { return this._ユーザー定義労働時間1_月区分5; }
        }
        public string 休日労働日数_月区分5
        {
            get { return this._休日労働日数_月区分5; }
        }
        public string 特別休暇日数_月区分5
        {
            get { return this._特別休暇日数_月区分5; }
        }
        public string 代替休暇日数_月区分5
        {
            get { return this._代替休暇日数_月区分5; }
        }
        public string ユーザー定義欠勤日数2_月区分5
        {
            get { return this._ユーザー定義欠勤日数2_月区分5; }
        }
        public string 早出残業時間_月区分5
        {
            get { return this._早出残業時間_月区分5; }
        }
        public string 休日出勤時間_月区分5
        {
            get { return this._休日出勤時間_月区分5; }
        }
        public string ユーザー定義労働時間2_月区分5
        {
            get { return this._ユーザー定義労働時間2_月区分5; }
        }
        /// <summary>
        /// Month column 6 values, built from index 5 of both lists.
        /// </summary>
        public string 所定労働日数_月区分6
        {
            get { return this._所定労働日数_月区分6; }
        }
        public string 有給休暇日数_月区分6
        {
            get { return this._有給休暇日数_月区分6; }
        }
        public string その他休暇日数_月区分6
        {
            get { return this._その他休暇日数_月区分6; }
        }
        public string ユーザー定義欠勤日数1_月区分6
        {
            get { return this._ユーザー定義欠勤日数1_月区分6; }
        }
        public string 所定内労働時間_月区分6
        {
            get { return this._所定内労働時間_月区分6; }
        }
        public string 深夜労働時間_月区分6
        {
            get { return this._深夜労働時間_月区分6; }
        }
        public string ユーザー定義労働時間1_月区分6
        {
            get { return this._ユーザー定義労働時間1_月区分6; }
        }
        public string 休日労働日数_月区分6
        {
            get { return this._休日労働日数_月区分6; }
        }
        public string 特別休暇日数_月区分6
        {
            get { return this._特別休暇日数_月区分6; }
        }
        public string 代替休暇日数_月区分6
        {
            get { return this._代替休暇日数_月区分6; }
        }
        public string ユーザー定義欠勤日数2_月区分6
        {
            get { return this._ユーザー定義欠勤日数2_月区分6; }
        }
        public string 早出残業時間_月区分6
        {
            get { return this._早出残業時間_月区分6; }
        }
        public string 休日出勤時間_月区分6
        {
            get { return this._休日出勤時間_月区分6; }
        }
        public string ユーザー定義労働時間2_月区分6
        {
            get { return this._ユーザー定義労働時間2_月区分6; }
        }
        /// <summary>
        /// Month column 7 values, built from index 6 of both lists.
        /// </summary>
        public string 所定労働日数_月区分7
        {
            get { return this._所定労働日数_月区分7; }
        }
        public string 有給休暇日数_月区分7
        {
            get { return this._有給休暇日数_月区分7; }
        }
        public string その他休暇日数_月区分7
        {
            get { return this._その他休暇日数_月区分7; }
        }
        public string ユーザー定義欠勤日数1_月区分7
        {
            get { return this._ユーザー定義欠勤日数1_月区分7; }
        }
        public string 所定内労働時間_月区分7
        {
            get { return this._所定内労働時間_月区分7; }
        }
        public string 深夜労働時間_月区分7
        {
            get { return this._深夜労働時間_月区分7; }
        }
        public string ユーザー定義労働時間1_月区分7
        {
            get { return this._ユーザー定義労働時間1_月区分7; }
        }
        public string 休日労働日数_月区分7
        {
            get { return this._休日労働日数_月区分7; }
        }
        public string 特別休暇日数_月区分7
        {
            get { return this._特別休暇日数_月区分7; }
        }
        public string 代替休暇日数_月区分7
        {
            get { return this._代替休暇日数_月区分7; }
        }
        public string ユーザー定義欠勤日数2_月区分7
        {
            get { return this._ユーザー定義欠勤日数2_月区分7; }
        }
        public string 早出残業時間_月区分7
        {
            get { return this._早出残業時間_月区分7; }
        }
        public string 休日出勤時間_月区分7
        {
            get { return this._休日出勤時間_月区分7; }
        }
        public string ユーザー定義労働時間2_月区分7
        {
            get { return this._ユーザー定義労働時間2_月区分7; }
        }
        /// <summary>
        /// Month column 8 values, built from index 7 of both lists.
        /// </summary>
        public string 所定労働日数_月区分8
        {
            get { return this._所定労働日数_月区分8; }
        }
        public string 有給休暇日数_月区分8
        {
            get { return this._有給休暇日数_月区分8; }
        }
        public string その他休暇日数_月区分8
        {
            get { return this._その他休暇日数_月区分8; }
        }
        public string ユーザー定義欠勤日数1_月区分8
        {
            get { return this._ユーザー定義欠勤日数1_月区分8; }
        }
        public string 所定内労働時間_月区分8
        {
            get { return this._所定内労働時間_月区分8; }
        }
        public string 深夜労働時間_月区分8
        {
            get { return this._深夜労働時間_月区分8; }
        }
        public string ユーザー定義労働時間1_月区分8
        {
            get { return this._ユーザー定義労働時間1_月区分8; }
        }
        public string 休日労働日数_月区分8
        {
            get { return this._休日労働日数_月区分8; }
        }
        public string 特別休暇日数_月区分8
        {
            get { return this._特別休暇日数_月区分8; }
        }
        public string 代替休暇日数_月区分8
        {
            get { return this._代替休暇日数_月区分8; }
        }
        public string ユーザー定義欠勤日数2_月区分8
        {
            get { return this._ユーザー定義欠勤日数2_月区分8; }
        }
        public string 早出残業時間_月区分8
        {
            get { return this._早出残業時間_月区分8; }
        }
        public string 休日出勤時間_月区分8
        {
            get { return this._休日出勤時間_月区分8; }
        }
        public string ユーザー定義労働時間2_月区分8
        {
            get { return this._ユーザー定義労働時間2_月区分8; }
        }
        /// <summary>
        /// Month column 9 values, built from index 8 of both lists.
        /// </summary>
        public string 所定労働日数_月区分9
        {
            get { return this._所定労働日数_月区分9; }
        }
        public string 有給休暇日数_月区分9
        {
            get { return this._有給休暇日数_月区分9; }
        }
        public string その他休暇日数_月区分9
        {
            get { return this._その他休暇日数_月区分9; }
        }
        public string ユーザー定義欠勤日数1_月区分9
        {
            get { return this._ユーザー定義欠勤日数1_月区分9; }
        }
        public string 所定内労働時間_月区分9
        {
            get { return this._所定内労働時間_月区分9; }
        }
        public string 深夜労働時間_月区分9
        {
            get { return this._深夜労働時間_月区分9; }
        }
        public string ユーザー定義労働時間1_月区分9
        {
            get { return this._ユーザー定義労働時間1_月区分9; }
        }
        public string 休日労働日数_月区分9
        {
            get { return this._休日労働日数_月区分9; }
        }
        public string 特別休暇日数_月区分9
        {
            get { return this._特別休暇日数_月区分9; }
        }
        public string 代替休暇日数_月区分9
        {
            get { return this._代替休暇日数_月区分9; }
        }
        public string ユーザー定義欠勤日数2_月区分9
        {
            get { return this._ユーザー定義欠勤日数2_月区分9; }
        }
        public string 早出残業時間_月区分9
        {
            get { return this._早出残業時間_月区分9; }
        }
        public string 休日出勤時間_月区分9
        {
            get { return this._休日出勤時間_月区分9; }
        }
        public string ユーザー定義労働時間2_月区分9
        {
            get { return this._ユーザー定義労働時間2_月区分9; }
        }
        /// <summary>
        /// Month column 10 values, built from index 9 of both lists.
        /// </summary>
        public string 所定労働日数_月区分10
        {
            get { return this._所定労働日数_月区分10; }
        }
        public string 有給休暇日数_月区分10
        {
            get { return this._有給休暇日数_月区分10; }
        }
        public string その他休暇日数_月区分10
        {
            get { return this._その他休暇日数_月区分10; }
        }
        public string ユーザー定義欠勤日数1_月区分10
        {
            get { return this._ユーザー定義欠勤日数1_月区分10; }
        }
        public string 所定内労働時間_月区分10
        {
            get { return this._所定内労働時間_月区分10; }
        }
        public string 深夜労働時間_月区分10
        {
            get { return this._深夜労働時間_月区分10; }
        }
        public string ユーザー定義労働時間1_月区分10
        {
            get { return this._ユーザー定義労働時間1_月区分10; }
        }
        public string 休日労働日数_月区分10
        {
            get { return this._休日労働日数_月区分10; }
        }
        public string 特別休暇日数_月区分10
        {
            get { return this._特別休暇日数_月区分10; }
        }
        public string 代替休暇日数_月区分10
        {
            get { return this._代替休暇日数_月区分10; }
        }
        public string ユーザー定義欠勤日数2_月区分10
        {
            get { return this._ユーザー定義欠勤日数2_月区分10; }
        }
        public string 早出残業時間_月区分10
        {
            get { return this._早出残業時間_月区分10; }
        }
        public string 休日出勤時間_月区分10
        {
            get { return this._休日出勤時間_月区分10; }
        }
        public string ユーザー定義労働時間2_月区分10
        {
            get { return this._ユーザー定義労働時間2_月区分10; }
        }
        /// <summary>
        /// Month column 11 values, built from index 10 of both lists.
        /// </summary>
        public string 所定労働日数_月区分11
        {
            get { return this._所定労働日数_月区分11; }
        }
        public string 有給休暇日数_月区分11
        {
            get { return this._有給休暇日数_月区分11; }
        }
        public string その他休暇日数_月区分11
        {
            get { return this._その他休暇日数_月区分11; }
        }
        public string ユーザー定義欠勤日数1_月区分11
        {
            get { return this._ユーザー定義欠勤日数1_月区分11; }
        }
        public string 所定内労働時間_月区分11
        {
            get { return this._所定内労働時間_月区分11; }
        }
        public string 深夜労働時間_月区分11
        {
            get { return this._深夜労働時間_月区分11; }
        }
        public string ユーザー定義労働時間1_月区分11
        {
            get { return this._ユーザー定義労働時間1_月区分11; }
        }
        public string 休日労働日数_月区分11
        {
            get { return this._休日労働日数_月区分11; }
        }
        public string 特別休暇日数_月区分11
        {
            get { return this._特別休暇日数_月区分11; }
        }
        public string 代替休暇日数_月区分11
        {
            get { return this._代替休暇日数_月区分11; }
        }
        public string ユーザー定義欠勤日数2_月区分11
        {
            get { return this._ユーザー定義欠勤日数2_月区分11; }
        }
        public string 早出残業時間_月区分11
        {
            get { return this._早出残業時間_月区分11; }
        }
        public string 休日出勤時間_月区分11
        {
            get { return this._休日出勤時間_月区分11; }
        }
        public string ユーザー定義労働時間2_月区分11
        {
            get { return this._ユーザー定義労働時間2_月区分11; }
        }
        /// <summary>
        /// Month column 12 values, built from index 11 of both lists.
        /// </summary>
        public string 所定労働日数_月区分12
        {
            get { return this._所定労働日数_月区分12; }
        }
        public string 有給休暇日数_月区分12
        {
            get { return this._有給休暇日数_月区分12; }
        }
        public string その他休暇日数_月区分12
        {
            get { return this._その他休暇日数_月区分12; }
        }
        public string ユーザー定義欠勤日数1_月区分12
        {
            get { return this._ユーザー定義欠勤日数1_月区分12; }
        }
        public string 所定内労働時間_月区分12
        {
            get { return this._所定内労働時間_月区分12; }
        }
        public string 深夜労働時間_月区分12
        {
            get { return this._深夜労働時間_月区分12; }
        }
        public string ユーザー定義労働時間1_月区分12
        {
            get { return this._ユーザー定義労働時間1_月区分12; }
        }
        public string 休日労働日数_月区分12
        {
            get { return this._休日労働日数_月区分12; }
        }
        public string 特別休暇日数_月区分12
        {
            get { return this._特別休暇日数_月区分12; }
        }
        public string 代替休暇日数_月区分12
        {
            get { return this._代替休暇日数_月区分12; }
        }
        public string ユーザー定義欠勤日数2_月区分12
        {
            get { return this._ユーザー定義欠勤日数2_月区分12; }
        }
        public string 早出残業時間_月区分12
        {
            get { return this._早出残業時間_月区分12; }
        }
        public string 休日出勤時間_月区分12
        {
            get { return this._休日出勤時間_月区分12; }
        }
        public string ユーザー定義労働時間2_月区分12
        {
            get { return this._ユーザー定義労働時間2_月区分12; }
        }
        /// <summary>
        /// Total column values, summed from raw attendance over every payable pay entry, including
        /// entries past the twelfth. This one and 所定内労働時間_計 are always set. The optional totals are
        /// null when their item kind is not configured.
        /// </summary>
        public string 所定労働日数_計
        {
            get { return this._所定労働日数_計; }
        }
        /// <summary>
        /// Paid leave total. It is null when 諸休暇_有暇 is not configured, even if the stored values
        /// were non-zero.
        /// </summary>
        public string 有給休暇日数_計
        {
            get { return this._有給休暇日数_計; }
        }
        public string その他休暇日数_計
        {
            get { return this._その他休暇日数_計; }
        }
        public string ユーザー定義欠勤日数1_計
        {
            get { return this._ユーザー定義欠勤日数1_計; }
        }
        /// <summary>
        /// Scheduled hours total, always set and formatted with the company time format.
        /// </summary>
        public string 所定内労働時間_計
        {
            get { return this._所定内労働時間_計; }
        }
        public string 深夜労働時間_計
        {
            get { return this._深夜労働時間_計; }
        }
        /// <summary>
        /// First user-defined hours total, shown under ユーザー定義_労働時間1_Header. It is null when that
        /// item is not configured.
        /// </summary>
        public string ユーザー定義労働時間1_計
        {
            get { return this._ユーザー定義労働時間1_計; }
        }
        public string 休日労働日数_計
        {
            get { return this._休日労働日数_計; }
        }
        public string 特別休暇日数_計
        {
            get { return this._特別休暇日数_計; }
        }
        public string 代替休暇日数_計
        {
            get { return this._代替休暇日数_計; }
        }
        /// <summary>
        /// Second user-defined absence total, shown under ユーザー定義_欠勤日数2_Header. It is null when that
        /// item is not configured.
        /// </summary>
        public string ユーザー定義欠勤日数2_計
        {
            get { return this._ユーザー定義欠勤日数2_計; }
        }
        public string 早出残業時間_計
        {
            get { return this._早出残業時間_計; }
        }
        public string 休日出勤時間_計
        {
            get { return this._休日出勤時間_計; }
        }
        /// <summary>
        /// Second user-defined hours total, shown under ユーザー定義_労働時間2_Header. It is null when that
        /// item is not configured.
        /// </summary>
        public string ユーザー定義労働時間2_計
        {
            get { return this._ユーザー定義労働時間2_計; }
        }


        #endregion
    }
}
