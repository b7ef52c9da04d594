/*
 * Editing model for the additional-information dialog, holding values about another payer and
 * several flags. String properties hand out an empty string instead of null. The retirement date
 * uses NullDate as a marker for no date, and the getter turns it back into null. The date-format
 * string comes from a CommonMasterModel resolved from the Unity container in the constructor, so
 * the container must be able to supply one.
 */
using System;
using Obtato.Kyuyo.DataContract;

using Microsoft.Practices.Unity;

using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog.Models
{
    public class AddDataDialogModel
    {
        private IUnityContainer container;

        /// <summary>
        /// Marker for an absent date. IsNullDate treats this value and any earlier date as empty.
        /// </summary>
        public static readonly DateTime NullDate = new DateTime(1871, 1, 1);

        private string _本支店等区分番号;
        private string _他の支払者住所又は所在地;
        private string _他の支払者氏名又は名称;
        private DateTime? _他の支払者のもとを退職した年月日;

        protected CommonMasterModel _CommonMasterModel;

        public String 日付書式
        {
            get
            {
                // Returns "YMD" when the payment rule's display format is 西暦 and "ERA_YMD" for any
                // other value. The rule is read on every get.
                if (_CommonMasterModel.PaymentRule.日付の表示形式 == Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.西暦)
                {
                    return "YMD";
                }
                else
                {
                    return "ERA_YMD";
                }

            }
        }

        public string 本支店等区分番号
        {
            get
            {
                // The getter maps a null backing field to "", so callers and bindings never
                // receive null from this property.
                if (_本支店等区分番号 == null)
                {
                    return "";
                }
                return _本支店等区分番号;
            }
            set
            {
                if (value == null)
                {
                    this._本支店等区分番号 = "";
                }

                _本支店等区分番号 = value;
            }
        }

		public bool 支払を受ける者_国外住所表示
		{
			get;
			set;
		}

        public string 他の支払者住所又は所在地
        {
            get
            {
                if (_他の支払者住所又は所在地 == null)
                {
                    return "";
                }
                return _他の支払者住所又は所在地;
            }
            set
            {
                if (value == null)
                {
                    this._他の支払者住所又は所在地 = "";
                }
                _他の支払者住所又は所在地 = value;
            }
        }

		public bool 他の支払者国外住所表示
		{
			get;
			set;
		}

        public string 他の支払者氏名又は名称
        {
            get
            {
                if (_他の支払者氏名又は名称 == null)
                {
                    return "";
                }
                return _他の支払者氏名又は名称;
            }
            set
            {
                if (value == null)
                {
                    this._他の支払者氏名又は名称 = "";
                }
                _他の支払者氏名又は名称 = value;
            }
        }

        //災害者に係る徴収猶予税額
        public decimal? 災害者に係る徴収猶予税額
        {
            get;
            set;
        }

        public DateTime? 他の支払者のもとを退職した年月日
        {
            get
            {
                //退職年月日が異常値の場合は空で返す
                if (_他の支払者のもとを退職した年月日.HasValue && this.IsNullDate((DateTime)_他の支払者のもとを退職した年月日))
                {
                    return null;
                }
                return _他の支払者のもとを退職した年月日;
            }
            set
            {
                // Assigning the value already stored does nothing. Null, NullDate or an earlier
                // date is stored as NullDate. For example, setting 1870-12-31 stores NullDate, and
                // the getter then yields null.
                if (this._他の支払者のもとを退職した年月日 != value)
                {
                    //日付がNullの場合はNullDateを設定する
                    if (!value.HasValue || this.IsNullDate((DateTime)value))
                    {
                        this._他の支払者のもとを退職した年月日 = NullDate;
                        return;
                    }
                    this._他の支払者のもとを退職した年月日 = value;
                }
            }
        }

		public bool 普通徴収
		{
			get;
			set;
		}

		public bool 青色専従者
		{
			get;
			set;
		}

		public bool 条約免除
		{
			get;
			set;
		}

        public AddDataDialogModel(IUnityContainer container)
        {
            this.container = container;
            // Resolved once here, and 日付書式 reads it on every access.
            _CommonMasterModel = container.Resolve<CommonMasterModel>();
        }


        public string GetTitle()
        {
            return "追加情報入力";
        }

        private bool IsNullDate(DateTime date)
        {
            // A CompareTo result of zero or less means the date equals or precedes NullDate.
            return (date.CompareTo(NullDate) <= 0);
        }
    }
}
