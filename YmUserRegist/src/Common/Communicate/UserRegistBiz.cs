/*
 * Sends one user registration request. The form model is mapped to a request DTO, serialized to
 * JSON, RSA-encrypted with the supplied public key parts and posted together with the modulus. The
 * reply becomes a UserRegistrationResultInfo, whose constructor decides success, warning or error.
 * RegisterFlag is passed through to the request; 0 is logged as check only and any other value as
 * check and register. Exceptions from mapping, encryption or the web call are logged and returned
 * as error results, not thrown.
 */
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Common.Communicate.Util;
using Obtato.UserRegistration.Common.Communicate.WebHttp;
using Obtato.UserRegistration.Model;
using Obtato.UserRegistration.Suggestion.Log;

namespace Obtato.UserRegistration.Common.Communicate
{
    /// <summary>
    /// ユーザー登録処理
    /// </summary>
    public class UserRegistBiz : IUserRegistBiz
    {
        /// <summary>
        /// Web call used for the post; created in the constructor and not replaceable from outside.
        /// </summary>
        private IUserRegist regist;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserRegistBiz()
        {
            // The web call object is built once per instance and reused by every Execute.
            this.regist = new UserRegist();
        }

        #region メソッド

        /// <summary>
        /// ユーザー登録処理
        /// </summary>
        public UserRegistrationResultInfo Execute(int RegisterFlag, InputModel registration, string modulus, string exponent)
        {
            try
            {
                // Start and end are logged with separate codes, so a start entry without a
                // matching end entry marks a call that failed.
                Logger.Instance.Info(new MaintenanceCode(61900, 5),
                    string.Format("ユーザー登録処理 開始({0})", RegisterFlag == 0 ? "チェックのみ" : "チェック＆登録"));

                // The whole JSON text is encrypted, not single fields. EncryptionUtility splits it
                // into RSA-sized blocks and rethrows on failure, which lands in the general catch
                // below.
                string requestDataString = JsonUtility.ToJsonString(this.dtoConvert(RegisterFlag, registration));
                string criptedRequestData = EncryptionUtility.RSAEncript(requestDataString, modulus, exponent);

                // PublicKey carries the same modulus string that was used for encryption.
                URRequestDto dto = new URRequestDto
                {                 
                    PublicKey = modulus,
                    Data = criptedRequestData,
                };

                // A null reply is mapped to an error status by the result constructor.
                var response = regist.Execute(dto);
                Logger.Instance.Info(new MaintenanceCode(61900, 6), "ユーザー登録処理 終了");
                return new UserRegistrationResultInfo(response);
            }
            catch (CDWebException e)
            {
                // A web failure keeps its classified StatusType, while Url and ErrorFieldList stay
                // null.
                var type = WebApiErrorUtil_UR.GetWebExceptionErrorType(e);
                Logger.Instance.Error(new MaintenanceCode(61900, 2005), string.Format("ユーザー登録処理エラー({0})", type.ToString()), e);

                return new UserRegistrationResultInfo()
                {
                    Status = Status.Error,
                    StatusType = type,
                };
            }
            catch (System.Exception e)
            {
                // Any other failure, such as an encryption error or a null model member
                // dereferenced in dtoConvert, is reported as UnKnown.
                Logger.Instance.Error(new MaintenanceCode(61900, 2005), "ユーザー登録処理エラー", e);
                return new UserRegistrationResultInfo()
                {
                    Status = Status.Error,
                    StatusType = StatusType.UnKnown,
                };
            }
        }
        #endregion


        #region プライベートメソッド

        /// <summary>
        /// Builds the plain request DTO from the form model. Text inputs go through getValue, so
        /// missing values become empty strings, and selections use their ID or an empty string. A
        /// null model returns a DTO with only defaults, which Execute still serializes and sends.
        /// </summary>
        private UserRegistrationRequestDto dtoConvert(int RegisterFlag, InputModel im)
        {
            // Created first so that a null model still yields a non-null DTO.
            UserRegistrationRequestDto dto = new UserRegistrationRequestDto();
            // Reads an input's text and returns an empty string for a null detail, a null Input or
            // a getter that throws.
            System.Func<InputDetail,string> getValue = (i) => 
                                                       {
                                                           if (i == null) { return ""; }
                                                           try
                                                           {
                                                               if (i.Input == null) { return ""; }
                                                               return i.Input;
                                                           }
                                                           catch
                                                           {
                                                               return "";
                                                           }
                                                       };
            // This returns before the header is set, so a null model leaves even ServiceId and
            // RegisterFlag unset.
            if (im == null) { return dto; }

            //ヘッダ
            dto.ServiceId = "mypodt";
            // Sent as a decimal string: 0 becomes "0" and 1 becomes "1".
            dto.RegisterFlag = RegisterFlag.ToString(); 

            //ユーザー基本情報
            dto.ObtatoId = getValue(im.ObtatoId);
            dto.Password = getValue(im.Password);
            // The flag is inverted into text: true is sent as "0" and false as "1".
            dto.InformProductNon = im.InformProductNon ? "0" : "1";
            dto.UserLastName =getValue( im.UserLastName);
            dto.UserFirstName = getValue(im.UserFirstName);
            dto.UserLastNameKana = getValue(im.UserLastName_Kana);
            dto.UserFirstNameKana = getValue(im.UserFirstName_Kana);
            // In the business group block below, Tel, Fax and ContactTel are read directly and
            // defaulted with ?? rather than through getValue. Url is always empty, and the
            // prefecture ID is left-padded to two digits, so "1" becomes "01" and "13" is
            // unchanged.
            dto.SerialNum = getValue(im.SerialNum);

            //事業者グループ情報
            dto.BnsGrp = new BnsGrp()
            {
                RepresentLastName = getValue(im.RepresentLastName),
                RepresentFirstName = getValue(im.RepresentFirstName),
                RepresentLastNameKana = getValue(im.RepresentLastName_Kana),
                RepresentFirstNameKana = getValue(im.RepresentFirstName_Kana),
                Post = getValue(im.Post),
                PrefectureCd = im.PrefectureCd == null || im.PrefectureCd.ID == null ? "" : im.PrefectureCd.ID.PadLeft(2, '0'),
                Address1 = getValue(im.Address1),
                Address2 = getValue(im.Address2),
                Address3 = getValue(im.Address3),
                Tel = im.Tel ?? "",
                Fax = im.Fax ?? "",
                ContactTel = im.ContactTel ?? "",
                Url = "",//固定
                ContactLastName = getValue(im.ContactLastName),
                ContactFirstName = getValue(im.ContactFirstName),
                ContactLastNameKana = getValue(im.ContactLastName_Kana),
                ContactFirstNameKana = getValue(im.ContactFirstName_Kana),
            };

            //アンケート情報
            Question[] arrQuestion = {
                            //事業者の状況
                            new Question() { QuestionNo = "Q1", Answer_no = im.Type == null || im.Type.ID == null ? "" : im.Type.ID, Answer = "" },
                            new Question() { QuestionNo = "Q2", Answer_no = im.Scale == null || im.Scale.ID == null ? "" : im.Scale.ID, Answer = "" },
                            new Question() { QuestionNo = "Q3", Answer_no = im.Industry == null || im.Industry.ID == null ? "" : im.Industry.ID, Answer = "" },
                            new Question() { QuestionNo = "Q4", Answer_no = im.Duration == null || im.Duration.ID == null ? "" : im.Duration.ID, Answer = "" },
                            //利用形態
                            new Question() { QuestionNo = "Q5", Answer_no = im.Form == null || im.Form.ID == null ? "" : im.Form.ID, Answer = "" },
                            //ご利用場所
                            new Question() { QuestionNo = "Q6", Answer_no = im.Place == null || im.Place.ID == null ? "" : im.Place.ID, Answer = "" },

                            //事業者の状況
                            new Question() { QuestionNo = im.Enquete1.Name, Answer_no = im.Enquete1.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete2.Name, Answer_no = im.Enquete2.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete3.Name, Answer_no = im.Enquete3.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete4.Name, Answer_no = im.Enquete4.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete5.Name, Answer_no = im.Enquete5.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete6.Name, Answer_no = im.Enquete6.IsChecked ? "1" : "0", Answer = "" },

                            //事業者の属性
                            new Question() { QuestionNo = im.Enquete7.Name, Answer_no = im.Enquete7.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete8.Name, Answer_no = im.Enquete8.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete9.Name, Answer_no = im.Enquete9.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete10.Name, Answer_no = im.Enquete10.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete11.Name, Answer_no = im.Enquete11.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete12.Name, Answer_no = im.Enquete12.IsChecked ? "1" : "0", Answer = "" },

                            //06利用端末(サーバ端末の方も追加)
                            new Question() { QuestionNo = im.Enquete13.Name, Answer_no = im.Enquete13.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete14.Name, Answer_no = im.Enquete14.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete15.Name, Answer_no = im.Enquete15.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete16.Name, Answer_no = im.Enquete16.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete17.Name, Answer_no = im.Enquete17.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete18.Name, Answer_no = im.Enquete18.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete19.Name, Answer_no = im.Enquete19.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete20.Name, Answer_no = im.Enquete20.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete21.Name, Answer_no = im.Enquete21.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete22.Name, Answer_no = im.Enquete22.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete23.Name, Answer_no = im.Enquete23.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete24.Name, Answer_no = im.Enquete24.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete25.Name, Answer_no = im.Enquete25.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete26.Name, Answer_no = im.Enquete26.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete27.Name, Answer_no = im.Enquete27.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete28.Name, Answer_no = im.Enquete28.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete29.Name, Answer_no = im.Enquete29.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete30.Name, Answer_no = im.Enquete30.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete31.Name, Answer_no = im.Enquete31.IsChecked ? "1" : "0", Answer = "" },
                            new Question() { QuestionNo = im.Enquete32.Name, Answer_no = im.Enquete32.IsChecked ? "1" : "0", Answer = "" },
                            //その他
                            new Question() { QuestionNo = im.Enquete33.Name, Answer_no = "", Answer = im.Enquete33.IsChecked ? getValue(im.Enquete33) : "" },
                            };

            // The question list holds 39 entries in a fixed order. Q1 to Q6 carry the chosen
            // selection ID as answer_no. Enquete1 to Enquete32 use the item's Name as the question
            // number and "1" or "0" for checked. Enquete33 sends its text as the answer only when
            // checked. Enquete items are read without null checks, so a null one throws and
            // Execute reports UnKnown. Empty strings rather than null keep these members in output
            // that honors EmitDefaultValue=false.
            dto.Enquete = new Enquete()
            {
                EnqueteCode = "enquete",
                Questions = arrQuestion,
            };
            return dto;
        }
        #endregion
    }
}
