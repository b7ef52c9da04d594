/*
 * Print-frame collection that carries company data for the form: payer name, payer address and
 * 法人番号. Initialize runs the base setup and then copies those values from the container's
 * CommonMasterModel. The 法人番号_1 to 法人番号_13 properties split the number into single characters, and
 * IgnoreMynumber is read from the PrintViewModel in the container. ExecutesStartingChecking is
 * turned off for this collection.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Common.Extensions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Services.ServiceContract;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models
{
    public class FuyokojoModelCollection : NullModelCollectionForPrint
    {
        private readonly IUnityContainer _container;

        /// <summary>
        /// Overrides the base value to false, so the starting check is not requested for this
        /// collection.
        /// </summary>
        public override bool ExecutesStartingChecking
        {
            get
            {
                return false;
            }
        }

        public FuyokojoModelCollection(IUnityContainer container)
        {
            this._container = container;
        }

        /// <summary>
        /// The base setup runs first; after it, the three company properties are overwritten with
        /// the master data, including any values set earlier.
        /// </summary>
        public override void Initialize(Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.PrintViewModel viewmodel)
        {
            // super
            base.Initialize(viewmodel);

            // The resolved CommonMasterModel is used only to copy these three values and is not
            // kept.
            CommonMasterModel cmm = this._container.Resolve<CommonMasterModel>();
            this.給与の支払者の名称 = cmm.CompanyInfo.社名;
            this.法人番号 = cmm.MynumberInfo.法人番号;
            this.給与の支払者の所在地 = cmm.CompanyInfo.所在地;
        }

        /// <summary>
        /// 給与の支払者の名称
        /// </summary>
        public string 給与の支払者の名称 { get; set; }

        /// <summary>
        /// 給与の支払者の所在地
        /// </summary>
        public string 給与の支払者の所在地 { get; set; }

        /// <summary>
        /// 法人番号
        /// </summary>
        public string 法人番号 { get; set; }

        /// <summary>
        /// 法人番号の一桁目
        /// </summary>
        public string 法人番号_1
        {
            get
            {
                // Returns the first character as a string, or null when 法人番号 is null. The _1 to
                // _13 properties read indexes 0 to 12, so a non-null value needs at least 13
                // characters; a shorter one makes the higher-numbered getters throw
                // IndexOutOfRangeException. For "1234567890123", 法人番号_1 is "1", 法人番号_10 is "0" and
                // 法人番号_13 is "3".
                if (this.法人番号 != null)
                {
                    return this.法人番号[0].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の二桁目
        /// </summary>
        public string 法人番号_2
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[1].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の三桁目
        /// </summary>
        public string 法人番号_3
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[2].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の四桁目
        /// </summary>
        public string 法人番号_4
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[3].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の五桁目
        /// </summary>
        public string 法人番号_5
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[4].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の六桁目
        /// </summary>
        public string 法人番号_6
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[5].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の七桁目
        /// </summary>
        public string 法人番号_7
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[6].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の八桁目
        /// </summary>
        public string 法人番号_8
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[7].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の九桁目
        /// </summary>
        public string 法人番号_9
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[8].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の十桁目
        /// </summary>
        public string 法人番号_10
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[9].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の十一桁目
        /// </summary>
        public string 法人番号_11            
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[10].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の十二桁目
        /// </summary>
        public string 法人番号_12                
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[11].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 法人番号の十三桁目
        /// </summary>
        public string 法人番号_13
        {
            get
            {
                if (this.法人番号 != null)
                {
                    return this.法人番号[12].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// マイナンバー印字フラグ
        /// </summary>
        public bool IgnoreMynumber
        {
            get
            {
                // Resolved on every get, so the flag follows whatever PrintViewModel the container
                // returns at that moment; nothing is cached.
                return this._container.Resolve<PrintViewModel>().IgnoreMynumber;
            }
        }
    }
}
