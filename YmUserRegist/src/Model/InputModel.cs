/*
 * Holds every entry of a multi-step registration form as bindable objects and works out which
 * entries are in error and which step first holds one. The constructor creates each InputDetail,
 * ComboBoxItemModel and CheckBoxDetail with the step it belongs to and the field name the server
 * reports errors under. SetValiInfo resets all flags through ValidInitialization, runs the
 * cross-field rules in LocalValidationCheck, then overlays server errors for the current step.
 * Throughout, IsValid set to true marks an entry as having an error, and IsValiField and
 * IsValiControl summarise those flags for the view.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication;
using System.Windows.Controls;
using System.Linq.Expressions;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.ViewModel;
using Obtato.UserRegistration.Suggestion;


namespace Obtato.UserRegistration.Model
{
    /// <summary>
    /// Every setter stores the value and then calls the base class's expression-based
    /// OnPropertyChanged unconditionally, even when the same instance is assigned back. The
    /// validation methods rely on this: they reassign entries they have just changed so that
    /// bindings pick up new flags and messages.
    /// </summary>
    public class InputModel : ViewModelBase
    {
        /// <summary>
        /// Error code the server gave for the serial number entry. Only SetValiInfo sets it, on a
        /// Warning result when SerialNum ends up flagged, and ValidInitialization clears it to
        /// null; the private setter keeps other code from writing it.
        /// </summary>
        public string SerialErrCode { get; private set; }

        #region ＩＤ・パスワード情報
        InputDetail serialNum;
        /// <summary>
        /// Created with RegState.Confirm as its step, so a server error for it is shown only on the
        /// confirm step, and LocalValidationCheck has no rule that touches it.
        /// </summary>
        public InputDetail SerialNum
        {
            get { return serialNum; }
            set
            {
                serialNum = value;
                OnPropertyChanged(() => SerialNum);
            }
        }

        BusinessForm businessForm;
        /// <summary>
        /// Not created by the constructor and not part of InputDetailList, so it stays null until
        /// assigned and takes no part in error flagging or reset.
        /// </summary>
        public BusinessForm BusinessForm
        {
            get { return businessForm; }

            set
            {
                businessForm = value;
                OnPropertyChanged(() => BusinessForm);
            }
        }

        InputDetail obtatoId;
        /// <summary>
        /// Belongs to the Registration step; besides server errors it can get a local mismatch
        /// error when compared with ObtatoId_check.
        /// </summary>
        public InputDetail ObtatoId
        {
            get { return obtatoId; }
            set
            {
                obtatoId = value;
                OnPropertyChanged(() => ObtatoId);
            }
        }

        string obtatoId_check;
        /// <summary>
        /// Plain string holding the re-typed ID. It has no error state of its own:
        /// LocalValidationCheck compares it with ObtatoId.Input and reports any mismatch on
        /// ObtatoId.
        /// </summary>
        public string ObtatoId_check
        {
            get { return obtatoId_check; }
            set
            {
                obtatoId_check = value;
                OnPropertyChanged(() => ObtatoId_check);
            }
        }

        InputDetail password;
        /// <summary>
        /// Checked locally against Password_check; a mismatch puts the flag and the MSG511 message
        /// on this entry only.
        /// </summary>
        public InputDetail Password
        {
            get { return password; }
            set
            {
                password = value;
                OnPropertyChanged(() => Password);
            }
        }

        string password_check;
        /// <summary>
        /// Plain string holding the re-typed password, with no flag of its own; it exists only to
        /// be compared with Password.Input.
        /// </summary>
        public string Password_check
        {
            get { return password_check; }
            set
            {
                password_check = value;
                OnPropertyChanged(() => Password_check);
            }
        }
        #endregion

        #region 使用者情報

        InputDetail userFirstName;
        /// <summary>
        /// Last names and last-name kana are created with true as the third constructor argument,
        /// first names with false. LocalValidationCheck has no rule for these four user entries, so
        /// their errors come only from the server.
        /// </summary>
        public InputDetail UserFirstName
        {
            get { return userFirstName; }
            set
            {
                userFirstName = value;
                OnPropertyChanged(() => UserFirstName);
            }
        }

        InputDetail userLastName;
        public InputDetail UserLastName
        {
            get { return userLastName; }
            set
            {
                userLastName = value;
                OnPropertyChanged(() => UserLastName);
            }
        }

        InputDetail userFirstName_Kana;
        /// <summary>
        /// Kana entries are separate InputDetails with their own server field names, so the server
        /// can flag a kana reading without flagging the name it belongs to.
        /// </summary>
        public InputDetail UserFirstName_Kana
        {
            get { return userFirstName_Kana; }
            set
            {
                userFirstName_Kana = value;
                OnPropertyChanged(() => UserFirstName_Kana);
            }
        }

        InputDetail userLastName_Kana;
        public InputDetail UserLastName_Kana
        {
            get { return userLastName_Kana; }
            set
            {
                userLastName_Kana = value;
                OnPropertyChanged(() => UserLastName_Kana);
            }
        }
        #endregion

        #region ビジネス情報

        InputDetail representFirstName;
        /// <summary>
        /// The four representative entries are checked in pairs by LocalValidationCheck: a name
        /// pair or a kana pair may be wholly empty or wholly filled, but one side filled alone puts
        /// an error on the empty side.
        /// </summary>
        public InputDetail RepresentFirstName
        {
            get { return representFirstName; }
            set
            {
                representFirstName = value;
                OnPropertyChanged(() => RepresentFirstName);
            }
        }

        InputDetail representLastName;
        public InputDetail RepresentLastName
        {
            get { return representLastName; }
            set
            {
                representLastName = value;
                OnPropertyChanged(() => RepresentLastName);
            }
        }

        InputDetail representFirstName_Kana;
        public InputDetail RepresentFirstName_Kana
        {
            get { return representFirstName_Kana; }
            set
            {
                representFirstName_Kana = value;
                OnPropertyChanged(() => RepresentFirstName_Kana);
            }
        }

        InputDetail representLastName_Kana;
        public InputDetail RepresentLastName_Kana
        {
            get { return representLastName_Kana; }
            set
            {
                representLastName_Kana = value;
                OnPropertyChanged(() => RepresentLastName_Kana);
            }
        }

        InputDetail contactFirstName;
        /// <summary>
        /// Unlike the representative pairs, each contact name entry must be non-empty on its own
        /// when its step is checked; an empty one gets MSG513.
        /// </summary>
        public InputDetail ContactFirstName
        {
            get { return contactFirstName; }
            set
            {
                contactFirstName = value;
                OnPropertyChanged(() => ContactFirstName);
            }
        }

        InputDetail contactLastName;
        public InputDetail ContactLastName
        {
            get { return contactLastName; }
            set
            {
                contactLastName = value;
                OnPropertyChanged(() => ContactLastName);
            }
        }

        InputDetail contactFirstName_Kana;
        public InputDetail ContactFirstName_Kana
        {
            get { return contactFirstName_Kana; }
            set
            {
                contactFirstName_Kana = value;
                OnPropertyChanged(() => ContactFirstName_Kana);
            }
        }
        InputDetail contactLastName_Kana;
        public InputDetail ContactLastName_Kana
        {
            get { return contactLastName_Kana; }
            set
            {
                contactLastName_Kana = value;
                OnPropertyChanged(() => ContactLastName_Kana);
            }
        }

        /// <summary>
        /// The two halves of the postal code as typed. They have no error state themselves; each
        /// setter rebuilds Post.Input from them, so both local and server checks see only the
        /// combined value.
        /// </summary>
        string post1;
        string post2;

        /// <summary>
        /// フォーム表示用　郵便番号
        /// </summary>
        public string DisplayPost
        {
            get
            {
                // String concatenation treats null as empty, so Post1 "123" with Post2 "4567"
                // gives "123 - 4567", and with Post2 still null it gives "123 - ".
                return Post1 + " - " + Post2;
            }
        }

        /// <summary>
        /// 郵便番号1
        /// </summary>
        public string Post1
        {
            get
            {
                return post1;
            }
            set
            {
                post1 = value;
                OnPropertyChanged(() => Post1);
                // DisplayPost has no setter and is recomputed on read, so it must be announced
                // whenever either half changes.
                OnPropertyChanged(() => DisplayPost);
                // The halves are joined with no separator, so "123" and "4567" give "1234567"; the
                // null check lets Post1 be set while Post is still unassigned.
                if (Post != null)
                {
                    Post.Input = Post1 + Post2;
                }
            }
        }

        /// <summary>
        /// 郵便番号2
        /// </summary>
        public string Post2
        {
            get
            {
                return post2;
            }
            set
            {
                post2 = value;
                OnPropertyChanged(() => Post2);
                OnPropertyChanged(() => DisplayPost);
                // Mirrors Post1: a change to either half rewrites the combined Post.Input, so the
                // two halves and Post stay in step.
                if (Post != null)
                {
                    Post.Input = Post1 + Post2;
                }
            }
        }

        InputDetail post;
        /// <summary>
        /// Carries the combined postal code, its Contact step, its field name and its error flag.
        /// The Post1 and Post2 setters overwrite its Input on every change.
        /// </summary>
        public InputDetail Post
        {
            get
            {
                return post;
            }
            set
            {
                post = value;
                OnPropertyChanged(() => Post);
            }
        }

        ComboBoxItemModel prefectureCd;
        /// <summary>
        /// A combo selection rather than an InputDetail. InputDetailList wraps a copy of its ID,
        /// IsValid and Message under the name "bns_grp.prefecture_cd", and SetValiInfo matches
        /// server errors against that same name directly on this object.
        /// </summary>
        public ComboBoxItemModel PrefectureCd
        {
            get
            {
                return prefectureCd;
            }
            set
            {
                prefectureCd = value;
                OnPropertyChanged(() => PrefectureCd);
            }
        }

        InputDetail address1;
        /// <summary>
        /// Address1 and Address2 are created with true and Address3 with false as the third
        /// constructor argument. None has a local rule, so their errors come only from the server
        /// for the Contact step or at Confirm.
        /// </summary>
        public InputDetail Address1
        {
            get
            {
                return address1;
            }
            set
            {
                address1 = value;
                OnPropertyChanged(() => Address1);
            }
        }

        InputDetail address2;
        public InputDetail Address2
        {
            get
            {
                return address2;
            }
            set
            {
                address2 = value;
                OnPropertyChanged(() => Address2);
            }
        }

        InputDetail address3;
        public InputDetail Address3
        {
            get { return address3; }
            set
            {
                address3 = value;
                OnPropertyChanged(() => Address3);
            }
        }
        /// <summary>
        /// フォーム表示用 企業TEL
        /// </summary>
        public string Tel
        {
            // Returns null only when all three parts are empty; otherwise it joins whatever is
            // present with plain hyphens, so "03", "" and "5678" give "03--5678".
            get
            {
                if (string.IsNullOrEmpty(Tel1.Input) && string.IsNullOrEmpty(Tel2.Input) && string.IsNullOrEmpty(Tel3.Input))
                {
                    return null;
                }
                else
                {
                    return Tel1.Input + "-" + Tel2.Input + "-" + Tel3.Input;
                }
            }
        }

        /// <summary>
        /// フォーム表示用 企業TEL
        /// </summary>
        public string DisplayTel
        {
            // Stricter than Tel: any empty part gives null, so a half-entered number shows
            // nothing, while "03", "1234" and "5678" give "03 - 1234 - 5678".
            get
            {
                if (string.IsNullOrEmpty(Tel1.Input) || string.IsNullOrEmpty(Tel2.Input) || string.IsNullOrEmpty(Tel3.Input))
                {
                    return null;
                }
                else
                {
                    return Tel1.Input + " - " + Tel2.Input + " - " + Tel3.Input;
                }
            }
        }

        InputDetail tel1;
        public InputDetail Tel1
        {
            get { return tel1; }
            set
            {
                // Tel and DisplayTel are computed on read, so this setter announces them as well.
                // ValidInitialization and SetValiInfo reassign each part, which is how these
                // summaries are refreshed after validation.
                tel1 = value;
                OnPropertyChanged(() => Tel1);
                OnPropertyChanged(() => Tel);
                OnPropertyChanged(() => DisplayTel);
            }
        }

        InputDetail tel2;
        public InputDetail Tel2
        {
            get { return tel2; }
            set
            {
                tel2 = value;
                OnPropertyChanged(() => Tel2);
                OnPropertyChanged(() => Tel);
            }
        }

        InputDetail tel3;
        public InputDetail Tel3
        {
            get { return tel3; }
            set
            {
                tel3 = value;
                OnPropertyChanged(() => Tel3);
                OnPropertyChanged(() => Tel);
            }
        }

        /// <summary>
        /// フォーム表示用 登録担当者TEL
        /// </summary>
        public string ContactTel
        {
            // Same rule as Tel for the contact number: null only when all three parts are empty,
            // otherwise joined with plain hyphens even if a part is missing.
            get
            {
                if (string.IsNullOrEmpty(ContactTel1.Input) && string.IsNullOrEmpty(ContactTel2.Input) && string.IsNullOrEmpty(ContactTel3.Input))
                {
                    return null;
                }
                else
                {
                    return ContactTel1.Input + "-" + ContactTel2.Input + "-" + ContactTel3.Input;
                }
            }
        }

        /// <summary>
        /// フォーム表示用 登録担当者TEL
        /// </summary>
        public string DisplayContactTel
        {
            // Null unless all three contact parts are non-empty; otherwise the parts are joined
            // with spaced hyphens for display.
            get
            {
                if (string.IsNullOrEmpty(ContactTel1.Input) || string.IsNullOrEmpty(ContactTel2.Input) || string.IsNullOrEmpty(ContactTel3.Input))
                {
                    return null;
                }
                else
                {
                    return ContactTel1.Input + " - " + ContactTel2.Input + " - " + ContactTel3.Input;
                }
            }
        }

        InputDetail contactTel1;
        /// <summary>
        /// All three contact number parts share the field name "bns_grp.contact_tel" and the
        /// Contact step, so one server error under that name flags every part in SetValiInfo.
        /// </summary>
        public InputDetail ContactTel1
        {
            get { return contactTel1; }
            set
            {
                contactTel1 = value;
                OnPropertyChanged(() => ContactTel1);
                OnPropertyChanged(() => ContactTel);
                OnPropertyChanged(() => DisplayContactTel);
            }
        }

        InputDetail contactTel2;
        public InputDetail ContactTel2
        {
            get { return contactTel2; }
            set
            {
                contactTel2 = value;
                OnPropertyChanged(() => ContactTel2);
                OnPropertyChanged(() => ContactTel);
            }
        }

        InputDetail contactTel3;
        public InputDetail ContactTel3
        {
            get { return contactTel3; }
            set
            {
                contactTel3 = value;
                OnPropertyChanged(() => ContactTel3);
                OnPropertyChanged(() => ContactTel);
            }
        }

        /// <summary>
        /// フォーム表示用 企業FAX
        /// </summary>
        public string Fax
        {
            // Same rule as Tel for the fax number, e.g. "", "" and "1234" give "--1234", and three
            // empty parts give null.
            get
            {
                if (string.IsNullOrEmpty(Fax1.Input) && string.IsNullOrEmpty(Fax2.Input) && string.IsNullOrEmpty(Fax3.Input))
                {
                    return null;
                }
                else
                {
                    return Fax1.Input + "-" + Fax2.Input + "-" + Fax3.Input;
                }
            }
        }

        /// <summary>
        /// フォーム表示用 企業FAX
        /// </summary>
        public string DisplayFax
        {
            // Null unless all three fax parts are non-empty, so the display stays blank while the
            // number is incomplete.
            get
            {
                if (string.IsNullOrEmpty(Fax1.Input) || string.IsNullOrEmpty(Fax2.Input) || string.IsNullOrEmpty(Fax3.Input))
                {
                    return null;
                }
                else
                {
                    return Fax1.Input + " - " + Fax2.Input + " - " + Fax3.Input;
                }
            }
        }

        InputDetail fax1;
        /// <summary>
        /// The fax parts share the field name "bns_grp.fax", so they are flagged together by a
        /// server error under that name but separately by the local all-or-none rule.
        /// </summary>
        public InputDetail Fax1
        {
            get { return fax1; }
            set
            {
                fax1 = value;
                OnPropertyChanged(() => Fax1);
                OnPropertyChanged(() => Fax);
                OnPropertyChanged(() => DisplayFax);
            }
        }

        InputDetail fax2;
        public InputDetail Fax2
        {
            get { return fax2; }
            set
            {
                fax2 = value;
                OnPropertyChanged(() => Fax2);
                OnPropertyChanged(() => Fax);
            }
        }

        InputDetail fax3;
        public InputDetail Fax3
        {
            get { return fax3; }
            set
            {
                fax3 = value;
                OnPropertyChanged(() => Fax3);
                OnPropertyChanged(() => Fax);
            }
        }

        #endregion

        #region アンケート情報

        ComboBoxItemModel type;
        /// <summary>
        /// Type, Scale, Industry, Duration, Form and Place are combo answers mapped in that order
        /// to the names "Q1" to "Q6", used both by InputDetailList and by SetValiInfo, and all
        /// belong to the Enquete step.
        /// </summary>
        public ComboBoxItemModel Type
        {
            get { return type; }
            set
            {
                type = value;
                OnPropertyChanged(() => Type);
            }
        }

        ComboBoxItemModel scale;
        public ComboBoxItemModel Scale
        {
            get { return scale; }
            set
            {
                scale = value;
                OnPropertyChanged(() => Scale);
            }
        }

        ComboBoxItemModel industry;
        public ComboBoxItemModel Industry
        {
            get { return industry; }
            set
            {
                industry = value;
                OnPropertyChanged(() => Industry);
            }
        }

        ComboBoxItemModel duration;
        public ComboBoxItemModel Duration
        {
            get { return duration; }
            set
            {
                duration = value;
                OnPropertyChanged(() => Duration);
            }
        }

        ComboBoxItemModel form;
        public ComboBoxItemModel Form
        {
            get { return form; }
            set
            {
                form = value;
                OnPropertyChanged(() => Form);
            }
        }

        ComboBoxItemModel place;
        public ComboBoxItemModel Place
        {
            get { return place; }
            set
            {
                place = value;
                OnPropertyChanged(() => Place);
            }
        }

        CheckBoxDetail enquete1;
        /// <summary>
        /// Enquete1 to Enquete8 answer the multi-choice question with step
        /// RegState.OptionalEnquete_1, and Enquete9 to Enquete32 the one with
        /// RegState.OptionalEnquete_2; OptionalEnqueteList_Q1 and _Q2 pick them out by that Control
        /// value.
        /// </summary>
        public CheckBoxDetail Enquete1
        {
            get { return enquete1; }
            set
            {
                enquete1 = value;
                OnPropertyChanged(() => Enquete1);
            }
        }

        CheckBoxDetail enquete2;
        public CheckBoxDetail Enquete2
        {
            get { return enquete2; }
            set
            {
                enquete2 = value;
                OnPropertyChanged(() => Enquete2);
            }
        }

        CheckBoxDetail enquete3;
        public CheckBoxDetail Enquete3
        {
            get { return enquete3; }
            set
            {
                enquete3 = value;
                OnPropertyChanged(() => Enquete3);
            }
        }

        CheckBoxDetail enquete4;
        public CheckBoxDetail Enquete4
        {
            get { return enquete4; }
            set
            {
                enquete4 = value;
                OnPropertyChanged(() => Enquete4);
            }
        }

        CheckBoxDetail enquete5;
        public CheckBoxDetail Enquete5
        {
            get { return enquete5; }
            set
            {
                enquete5 = value;
                OnPropertyChanged(() => Enquete5);

            }
        }

        CheckBoxDetail enquete6;
        public CheckBoxDetail Enquete6
        {
            get { return enquete6; }
            set
            {
                enquete6 = value;
                OnPropertyChanged(() => Enquete6);
            }
        }

        CheckBoxDetail enquete7;
        public CheckBoxDetail Enquete7
        {
            get { return enquete7; }
            set
            {
                enquete7 = value;
                OnPropertyChanged(() => Enquete7);
            }
        }

        CheckBoxDetail enquete8;
        public CheckBoxDetail Enquete8
        {
            get { return enquete8; }
            set
            {
                enquete8 = value;
                OnPropertyChanged(() => Enquete8);
            }
        }

        CheckBoxDetail enquete9;
        public CheckBoxDetail Enquete9
        {
            get { return enquete9; }
            set
            {
                enquete9 = value;
                OnPropertyChanged(() => Enquete9);
            }
        }

        CheckBoxDetail enquete10;
        public CheckBoxDetail Enquete10
        {
            get { return enquete10; }
            set
            {
                enquete10 = value;
                OnPropertyChanged(() => Enquete10);
            }
        }

        CheckBoxDetail enquete11;
        public CheckBoxDetail Enquete11
        {
            get { return enquete11; }
            set
            {
                enquete11 = value;
                OnPropertyChanged(() => Enquete11);
            }
        }

        CheckBoxDetail enquete12;
        public CheckBoxDetail Enquete12
        {
            get { return enquete12; }
            set
            {
                enquete12 = value;
                OnPropertyChanged(() => Enquete12);
            }
        }

        CheckBoxDetail enquete13;
        public CheckBoxDetail Enquete13
        {
            get { return enquete13; }
            set
            {
                enquete13 = value;
                OnPropertyChanged(() => Enquete13);
            }
        }

        CheckBoxDetail enquete14;
        public CheckBoxDetail Enquete14
        {
            get { return enquete14; }
            set
            {
                enquete14 = value;
                OnPropertyChanged(() => Enquete14);
            }
        }

        CheckBoxDetail enquete15;
        public CheckBoxDetail Enquete15
        {
            get { return enquete15; }
            set
            {
                enquete15 = value;
                OnPropertyChanged(() => Enquete15);
            }
        }


        CheckBoxDetail enquete16;
        public CheckBoxDetail Enquete16
        {
            get { return enquete16; }
            set
            {
                enquete16 = value;
                OnPropertyChanged(() => Enquete16);
            }
        }

        CheckBoxDetail enquete17;
        public CheckBoxDetail Enquete17
        {
            get { return enquete17; }
            set
            {
                enquete17 = value;
                OnPropertyChanged(() => Enquete17);
            }
        }

        CheckBoxDetail enquete18;
        public CheckBoxDetail Enquete18
        {
            get { return enquete18; }
            set
            {
                enquete18 = value;
                OnPropertyChanged(() => Enquete18);
            }
        }

        CheckBoxDetail enquete19;
        public CheckBoxDetail Enquete19
        {
            get { return enquete19; }
            set
            {
                enquete19 = value;
                OnPropertyChanged(() => Enquete19);
            }
        }

        CheckBoxDetail enquete20;
        public CheckBoxDetail Enquete20
        {
            get { return enquete20; }
            set
            {
                enquete20 = value;
                OnPropertyChanged(() => Enquete20);
            }
        }

        CheckBoxDetail enquete21;
        public CheckBoxDetail Enquete21
        {
            get { return enquete21; }
            set
            {
                enquete21 = value;
                OnPropertyChanged(() => Enquete21);
            }
        }

        CheckBoxDetail enquete22;
        public CheckBoxDetail Enquete22
        {
            get { return enquete22; }
            set
            {
                enquete22 = value;
                OnPropertyChanged(() => Enquete22);
            }
        }

        CheckBoxDetail enquete23;
        public CheckBoxDetail Enquete23
        {
            get { return enquete23; }
            set
            {
                enquete23 = value;
                OnPropertyChanged(() => Enquete23);
            }
        }

        CheckBoxDetail enquete24;
        public CheckBoxDetail Enquete24
        {
            get { return enquete24; }
            set
            {
                enquete24 = value;
                OnPropertyChanged(() => Enquete24);
            }
        }

        CheckBoxDetail enquete25;
        public CheckBoxDetail Enquete25
        {
            get { return enquete25; }
            set
            {
                enquete25 = value;
                OnPropertyChanged(() => Enquete25);
            }
        }

        CheckBoxDetail enquete26;
        public CheckBoxDetail Enquete26
        {
            get { return enquete26; }
            set
            {
                enquete26 = value;
                OnPropertyChanged(() => Enquete26);
            }
        }

        CheckBoxDetail enquete27;
        public CheckBoxDetail Enquete27
        {
            get { return enquete27; }
            set
            {
                enquete27 = value;
                OnPropertyChanged(() => Enquete27);
            }
        }

        CheckBoxDetail enquete28;
        public CheckBoxDetail Enquete28
        {
            get { return enquete28; }
            set
            {
                enquete28 = value;
                OnPropertyChanged(() => Enquete28);
            }
        }

        CheckBoxDetail enquete29;
        public CheckBoxDetail Enquete29
        {
            get { return enquete29; }
            set
            {
                enquete29 = value;
                OnPropertyChanged(() => Enquete29);
            }
        }

        CheckBoxDetail enquete30;
        public CheckBoxDetail Enquete30
        {
            get { return enquete30; }
            set
            {
                enquete30 = value;
                OnPropertyChanged(() => Enquete30);
            }
        }

        CheckBoxDetail enquete31;
        public CheckBoxDetail Enquete31
        {
            get { return enquete31; }
            set
            {
                enquete31 = value;
                OnPropertyChanged(() => Enquete31);
            }
        }

        CheckBoxDetail enquete32;
        public CheckBoxDetail Enquete32
        {
            get { return enquete32; }
            set
            {
                enquete32 = value;
                OnPropertyChanged(() => Enquete32);
            }
        }

        CheckBoxDetail enquete33;
        /// <summary>
        /// Handled apart from the other checkboxes: it is left out of OptionalEnqueteList and added
        /// to InputDetailList instead, so it takes part in error flagging and reset but never
        /// appears in the OptionalEnqueteList_Q2 summary.
        /// </summary>
        public CheckBoxDetail Enquete33
        {
            get { return enquete33; }
            set
            {
                enquete33 = value;
                OnPropertyChanged(() => Enquete33);
            }
        }

        /// <summary>
        /// Starts as true, so this option is on until the user changes it; no method in this class
        /// reads it.
        /// </summary>
        private bool informProductNon = true;
        /// <summary>
        /// 情報収集にちらしを希望しない
        /// </summary>
        public bool InformProductNon
        {
            get { return informProductNon; }
            set
            {
                informProductNon = value;
                OnPropertyChanged(() => InformProductNon);
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// True when at least one entry in InputDetailList carries an error, since IsValid set to
        /// true marks a fault; with nothing flagged, or an empty list, it is false.
        /// </summary>
        public bool IsValiField
        {
            get
            {
                return InputDetailList.Any(i => i.IsValid);
            }
        }
        /// <summary>
        /// Returns the earliest step that holds an error by taking the smallest RegState among
        /// flagged entries, compared by underlying enum value, or RegState.None when nothing is
        /// flagged.
        /// </summary>
        public RegState IsValiControl
        {
            get
            {
                // This guard is needed because Min over an empty sequence of a non-nullable value
                // throws InvalidOperationException.
                if (IsValiField == false)
                {
                    return RegState.None;
                }
                else
                {
                    // Each read of InputDetailList builds a new list, so this sees the current
                    // flags rather than a cached copy.
                    return InputDetailList.Where(i => i.IsValid).Min(m => m.Control);
                }
            }
        }


        /// <summary>
        /// Builds a new list on every read, skipping null entries. InputDetail objects are added by
        /// reference, so their flags are live, while combo selections are added as detached copies.
        /// </summary>
        public IEnumerable<InputDetail> InputDetailList
        {
            get
            {
                List<InputDetail> list = new List<InputDetail>();
                if (SerialNum != null) list.Add(SerialNum);
                if (ObtatoId != null) list.Add(ObtatoId);
                if (Password != null) list.Add(Password);
                if (UserLastName != null) list.Add(UserLastName);
                if (UserFirstName != null) list.Add(UserFirstName);
                if (UserLastName_Kana != null) list.Add(UserLastName_Kana);
                if (UserFirstName_Kana != null) list.Add(UserFirstName_Kana);
                if (RepresentLastName != null) list.Add(RepresentLastName);
                if (RepresentFirstName != null) list.Add(RepresentFirstName);
                if (RepresentLastName_Kana != null) list.Add(RepresentLastName_Kana);
                if (RepresentFirstName_Kana != null) list.Add(RepresentFirstName_Kana);
                if (ContactLastName != null) list.Add(ContactLastName);
                if (ContactFirstName != null) list.Add(ContactFirstName);
                if (ContactLastName_Kana != null) list.Add(ContactLastName_Kana);
                if (ContactFirstName_Kana != null) list.Add(ContactFirstName_Kana);
                // Post is listed rather than Post1 and Post2, so the postal code counts as one
                // entry for IsValiField and IsValiControl.
                if (Post != null) list.Add(Post);
                if (Address1 != null) list.Add(Address1);
                if (Address2 != null) list.Add(Address2);
                if (Address3 != null) list.Add(Address3);
                if (Tel1 != null) list.Add(Tel1);
                if (Tel2 != null) list.Add(Tel2);
                if (Tel3 != null) list.Add(Tel3);
                if (ContactTel1 != null) list.Add(ContactTel1);
                if (ContactTel2 != null) list.Add(ContactTel2);
                if (ContactTel3 != null) list.Add(ContactTel3);
                if (Fax1 != null) list.Add(Fax1);
                if (Fax2 != null) list.Add(Fax2);
                if (Fax3 != null) list.Add(Fax3);
                // Enquete33 is added as an InputDetail, so its flag counts toward IsValiField and
                // IsValiControl like any text entry.
                if (Enquete33 != null) list.Add(Enquete33);
                // Combo selections are not InputDetail objects, so each is copied into a fresh
                // InputDetail with its step and field name; setting IsValid or Message on such a
                // copy does not change the combo itself.
                if (PrefectureCd != null)
                {
                    InputDetail detail = new InputDetail(RegState.Contact, "bns_grp.prefecture_cd", true);
                    detail.Input = PrefectureCd.ID;
                    detail.IsValid = PrefectureCd.IsValid;
                    detail.Message = PrefectureCd.Message;
                    list.Add(detail);
                }
                // Type through Place become "Q1" to "Q6" under the Enquete step, the same names
                // SetValiInfo matches server errors against.
                if (Type != null)
                {
                    InputDetail detail = new InputDetail(RegState.Enquete, "Q1", true);
                    detail.Input = Type.ID;
                    detail.IsValid = Type.IsValid;
                    detail.Message = Type.Message;
                    list.Add(detail);
                }
                if (Scale != null)
                {
                    InputDetail detail = new InputDetail(RegState.Enquete, "Q2", true);
                    detail.Input = Scale.ID;
                    detail.IsValid = Scale.IsValid;
                    detail.Message = Scale.Message;
                    list.Add(detail);
                }
                if (Industry != null)
                {
                    InputDetail detail = new InputDetail(RegState.Enquete, "Q3", true);
                    detail.Input = Industry.ID;
                    detail.IsValid = Industry.IsValid;
                    detail.Message = Industry.Message;
                    list.Add(detail);
                }
                if (Duration != null)
                {
                    InputDetail detail = new InputDetail(RegState.Enquete, "Q4", true);
                    detail.Input = Duration.ID;
                    detail.IsValid = Duration.IsValid;
                    detail.Message = Duration.Message;
                    list.Add(detail);
                }
                if (Form != null)
                {
                    InputDetail detail = new InputDetail(RegState.Enquete, "Q5", true);
                    detail.Input = Form.ID;
                    detail.IsValid = Form.IsValid;
                    detail.Message = Form.Message;
                    list.Add(detail);
                }
                if (Place != null)
                {
                    InputDetail detail = new InputDetail(RegState.Enquete, "Q6", true);
                    detail.Input = Place.ID;
                    detail.IsValid = Place.IsValid;
                    detail.Message = Place.Message;
                    list.Add(detail);
                }
                // Combos are appended after all text entries; the order does not affect
                // IsValiField or IsValiControl, which look only at flags and steps.
                return list;
            }
        }

        /// <summary>
        /// Collects Enquete1 to Enquete32 afresh on each read, skipping nulls; Enquete33 is not
        /// included here.
        /// </summary>
        public IEnumerable<CheckBoxDetail> OptionalEnqueteList
        {
            get
            {
                List<CheckBoxDetail> list = new List<CheckBoxDetail>();
                if (Enquete1 != null) list.Add(Enquete1);
                if (Enquete2 != null) list.Add(Enquete2);
                if (Enquete3 != null) list.Add(Enquete3);
                if (Enquete4 != null) list.Add(Enquete4);
                if (Enquete5 != null) list.Add(Enquete5);
                if (Enquete6 != null) list.Add(Enquete6);
                if (Enquete7 != null) list.Add(Enquete7);
                if (Enquete8 != null) list.Add(Enquete8);
                if (Enquete9 != null) list.Add(Enquete9);
                if (Enquete10 != null) list.Add(Enquete10);
                if (Enquete11 != null) list.Add(Enquete11);
                if (Enquete12 != null) list.Add(Enquete12);
                if (Enquete13 != null) list.Add(Enquete13);
                if (Enquete14 != null) list.Add(Enquete14);
                if (Enquete15 != null) list.Add(Enquete15);
                if (Enquete16 != null) list.Add(Enquete16);
                if (Enquete17 != null) list.Add(Enquete17);
                if (Enquete18 != null) list.Add(Enquete18);
                if (Enquete19 != null) list.Add(Enquete19);
                if (Enquete20 != null) list.Add(Enquete20);
                if (Enquete21 != null) list.Add(Enquete21);
                if (Enquete22 != null) list.Add(Enquete22);
                if (Enquete23 != null) list.Add(Enquete23);
                if (Enquete24 != null) list.Add(Enquete24);
                if (Enquete25 != null) list.Add(Enquete25);
                if (Enquete26 != null) list.Add(Enquete26);
                if (Enquete27 != null) list.Add(Enquete27);
                if (Enquete28 != null) list.Add(Enquete28);
                if (Enquete29 != null) list.Add(Enquete29);
                if (Enquete30 != null) list.Add(Enquete30);
                if (Enquete31 != null) list.Add(Enquete31);
                if (Enquete32 != null) list.Add(Enquete32);
                return list;
            }
        }

        /// <summary>
        /// Builds display rows for the checked answers of the first multi-choice question, sorted
        /// by Order. Each row is a new CheckBoxDetail carrying only a caption, and every row after
        /// the first is prefixed with " / " so the rows read as one joined line.
        /// </summary>
        public IEnumerable<CheckBoxDetail> OptionalEnqueteList_Q1
        {
            get
            {
                // Turns true after the first row. For example, if Enquete2 (Order 5) and Enquete1
                // (Order 1) are checked, Enquete1's caption comes first unprefixed and Enquete2's
                // follows as " / " plus its caption.
                bool isJoinPoint = false;
                List<CheckBoxDetail> list = new List<CheckBoxDetail>();
                // OrderBy is a stable sort, so answers with equal Order keep the order they have
                // in OptionalEnqueteList.
                foreach (CheckBoxDetail item in OptionalEnqueteList
                    .Where(i => i.IsChecked && i.Control == RegState.OptionalEnquete_1)
                    .OrderBy(o => o.Order))
                {
                    // A new object is created for each row, so the prefixed captions never
                    // overwrite the Caption of the real checkbox entries.
                    list.Add(new CheckBoxDetail
                    {
                        Caption = isJoinPoint ? (" / " + item.Caption) : item.Caption
                    });
                    isJoinPoint = true;
                }
                return list;
            }
        }

        /// <summary>
        /// Same building rule as OptionalEnqueteList_Q1, for answers with step OptionalEnquete_2.
        /// Several of these have Order 99, so when checked they sort after the others and keep
        /// their list order among themselves: Enquete30 (99), Enquete13 (99) and Enquete9 (1) come
        /// out as Enquete9, Enquete13, Enquete30.
        /// </summary>
        public IEnumerable<CheckBoxDetail> OptionalEnqueteList_Q2
        {
            get
            {
                bool isJoinPoint = false;
                List<CheckBoxDetail> list = new List<CheckBoxDetail>();
                foreach (CheckBoxDetail item in OptionalEnqueteList
                    .Where(i => i.IsChecked && i.Control == RegState.OptionalEnquete_2)
                    .OrderBy(o => o.Order))
                {
                    list.Add(new CheckBoxDetail
                    {
                        Caption = isJoinPoint ? (" / " + item.Caption) : item.Caption
                    });
                    isJoinPoint = true;
                }
                return list;
            }
        }

        /// <summary>
        /// Creates every entry up front. The Tel, ContactTel and Fax summaries read .Input on the
        /// parts directly, and LocalValidationCheck and SetValiInfo dereference entries without
        /// null checks, so these entries must stay non-null.
        /// </summary>
        public InputModel()
        {
            // SerialNum belongs to the Confirm step, the ID, password and name entries to
            // Registration, and the address, phone and fax entries to Contact. The second argument
            // is the field name looked up in the server's ErrorFieldList.
            this.SerialNum = new InputDetail(RegState.Confirm, "serial_num", false);
            this.ObtatoId = new InputDetail(RegState.Registration, "obtato_id", true);
            this.Password = new InputDetail(RegState.Registration, "password", true);
            this.UserLastName = new InputDetail(RegState.Registration, "user_last_name", true);
            this.UserFirstName = new InputDetail(RegState.Registration, "user_first_name", false);
            this.UserLastName_Kana = new InputDetail(RegState.Registration, "user_last_name_kana", true);
            this.UserFirstName_Kana = new InputDetail(RegState.Registration, "user_first_name_kana", false);
            this.RepresentLastName = new InputDetail(RegState.Registration, "bns_grp.represent_last_name", false);
            this.RepresentFirstName = new InputDetail(RegState.Registration, "bns_grp.represent_first_name", false);
            this.RepresentLastName_Kana = new InputDetail(RegState.Registration, "bns_grp.represent_last_name_kana", false);
            this.RepresentFirstName_Kana = new InputDetail(RegState.Registration, "bns_grp.represent_first_name_kana", false);
            this.ContactLastName = new InputDetail(RegState.Registration, "bns_grp.contact_last_name", false);
            this.ContactFirstName = new InputDetail(RegState.Registration, "bns_grp.contact_first_name", false);
            this.ContactLastName_Kana = new InputDetail(RegState.Registration, "bns_grp.contact_last_name_kana", false);
            this.ContactFirstName_Kana = new InputDetail(RegState.Registration, "bns_grp.contact_first_name_kana", false);
            this.Post = new InputDetail(RegState.Contact, "bns_grp.post", true);
            this.Address1 = new InputDetail(RegState.Contact, "bns_grp.address_1", true);
            this.Address2 = new InputDetail(RegState.Contact, "bns_grp.address_2", true);
            this.Address3 = new InputDetail(RegState.Contact, "bns_grp.address_3", false);
            // The three parts of each phone or fax number share one field name, so one server
            // error under that name flags all three parts.
            this.Tel1 = new InputDetail(RegState.Contact, "bns_grp.tel", true);
            this.Tel2 = new InputDetail(RegState.Contact, "bns_grp.tel", true);
            this.Tel3 = new InputDetail(RegState.Contact, "bns_grp.tel", true);
            this.ContactTel1 = new InputDetail(RegState.Contact, "bns_grp.contact_tel", false);
            this.ContactTel2 = new InputDetail(RegState.Contact, "bns_grp.contact_tel", false);
            this.ContactTel3 = new InputDetail(RegState.Contact, "bns_grp.contact_tel", false);
            this.Fax1 = new InputDetail(RegState.Contact, "bns_grp.fax", false);
            this.Fax2 = new InputDetail(RegState.Contact, "bns_grp.fax", false);
            this.Fax3 = new InputDetail(RegState.Contact, "bns_grp.fax", false);
            // Combo models start empty; their field names and steps are supplied later by
            // InputDetailList and SetValiInfo rather than stored on them.
            this.PrefectureCd = new ComboBoxItemModel();
            this.Type = new ComboBoxItemModel();
            this.Scale = new ComboBoxItemModel();
            this.Industry = new ComboBoxItemModel();
            this.Duration = new ComboBoxItemModel();
            this.Form = new ComboBoxItemModel();
            this.Place = new ComboBoxItemModel();
            // Each CheckBoxDetail takes its question step, field name, a false flag, its caption
            // and its Order. Order, not construction order, sets the position in the Q1 and Q2
            // summaries, e.g. Enquete3 (Order 2) sorts before Enquete2 (Order 5).
            this.Enquete1 = new CheckBoxDetail(RegState.OptionalEnquete_1, "Q7-1", false, "弥生製品のソフト", 1);
            this.Enquete2 = new CheckBoxDetail(RegState.OptionalEnquete_1, "Q7-2", false, "弥生以外の市販のパソコン用ソフト", 5);
            this.Enquete3 = new CheckBoxDetail(RegState.OptionalEnquete_1, "Q7-3", false, "その他のコンピューターシステム", 2);
            this.Enquete4 = new CheckBoxDetail(RegState.OptionalEnquete_1, "Q7-4", false, "エクセルなどの表計算ソフト", 6);
            this.Enquete5 = new CheckBoxDetail(RegState.OptionalEnquete_1, "Q7-5", false, "会計事務所などの委託", 3);
            this.Enquete6 = new CheckBoxDetail(RegState.OptionalEnquete_1, "Q7-6", false, "手作業", 7);
            this.Enquete7 = new CheckBoxDetail(RegState.OptionalEnquete_1, "Q7-7", false, "創業直後で業務を行っていなかった", 4);
            this.Enquete8 = new CheckBoxDetail(RegState.OptionalEnquete_1, "Q7-8", false, "その他", 8);
            this.Enquete9 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-1", false, "カタログ", 1);
            this.Enquete10 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-2", false, "パッケージ", 2);
            this.Enquete11 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-3", false, "家電販売店の販売員の説明", 3);
            this.Enquete12 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-4", false, "店頭ポスター・販促物など", 4);
            // Entries given Order 99 sort after every other answer of their question when checked.
            this.Enquete13 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-5", false, "ラジオの番組・コマーシャル", 99);
            this.Enquete14 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-6", false, "新聞/雑誌の広告・記事", 5);
            this.Enquete15 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-7", false, "新聞の広告・記事", 99);
            this.Enquete16 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-8", false, "インターネットの広告・記事", 6);
            this.Enquete17 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-9", false, "インターネット上のユーザーレビュー（amazon・価格.comなど）", 7);
            this.Enquete18 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-10", false, "インターネット上の口コミ（twitter、ブログなど）", 8);
            this.Enquete19 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-11", false, "弥生公式サイト", 10);
            this.Enquete20 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-12", false, "弥生カスタマーセンターへの電話", 11);
            this.Enquete21 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-13", false, "弥生からのメール、DM", 12);
            this.Enquete22 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-14", false, "弥生の解説本などの書籍", 99);
            this.Enquete23 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-15", false, "書店の店頭", 99);
            this.Enquete24 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-16", false, "体験版", 13);
            this.Enquete25 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-17", false, "セミナー", 99);
            this.Enquete26 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-18", false, "税理士、会計事務所、社労士のアドバイス・サイト", 14);
            this.Enquete27 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-19", false, "青色申告会、納税協会のアドバイス・サイト", 15);
            this.Enquete28 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-20", false, "商工会議所、商工会のアドバイス・サイト", 16);
            this.Enquete29 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-21", false, "知人・友人の口コミ・話", 9);
            this.Enquete30 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-22", false, "ソフトウェア販売代理店の担当営業", 99);
            this.Enquete31 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-23", false, "今回購入したものと別業務の弥生製品の利用経験", 17);
            this.Enquete32 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-24", false, "以前の勤務先での弥生製品の利用経験", 18);
            this.Enquete33 = new CheckBoxDetail(RegState.OptionalEnquete_2, "Q8-25", false, "その他", 19);
        }

        /// <summary>
        /// The three enquete lists are built on each read and nothing else in this class announces
        /// them, so callers run this after check states change to make bindings fetch the new
        /// lists.
        /// </summary>
        public void RefreshOptionalEnqueteList()
        {
            OnPropertyChanged(() => OptionalEnqueteList);
            OnPropertyChanged(() => OptionalEnqueteList_Q1);
            OnPropertyChanged(() => OptionalEnqueteList_Q2);
        }
        #endregion

        #region 属性を操作する

        /// <summary>
        /// 属性を設定する
        /// </summary>
        /// <param name="result"></param>
        public void SetValiInfo(UserRegistrationResultInfo result, RegState progress)
        {
            // Applies server errors to one entry. An entry already flagged by the local checks
            // keeps its local message. Otherwise it is flagged with the first matching server
            // message only when the server named it and the current step is the entry's own step
            // or Confirm; in every other case it is cleared.
            Func<InputDetail, IEnumerable<ErrorField>, RegState, InputDetail> function =
                new Func<InputDetail, IEnumerable<ErrorField>, RegState, InputDetail>(
                    (input, list, state) =>
                    {
                        if (input.IsValid == false)
                        {
                            // Example: on the Contact step a server error for the password field
                            // is ignored because Password belongs to Registration, but on the
                            // Confirm step the same error is shown.
                            if (list.Any(i => i.FieldName == input.Name)
                                && (state == input.Control || state == RegState.Confirm))
                            {
                                input.IsValid = true;
                                // Any has just found a match, so this lookup finds an entry; with
                                // duplicate names only the first message is kept.
                                input.Message = list.Where(i => i.FieldName == input.Name).FirstOrDefault().ErrorMessage;
                            }
                            else
                            {
                                input.IsValid = false;
                                input.Message = null;
                            }
                        }
                        return input;
                    });

            // ローカルのチェック情報を一旦初期化する
            ValidInitialization();
            // ローカルでの同期チェックを行う
            LocalValidationCheck(progress);

            // Local flags are already set before this switch, which is what lets the lambda keep
            // them ahead of server errors.
            switch (result.Status)
            {
                // Only a Warning result has its field errors applied; each text entry is
                // reassigned through its setter so bindings see the new flag and message.
                case Status.Warning:
                    SerialNum = function(SerialNum, result.ErrorFieldList, progress);
                    // Read after SerialNum has been updated, so the code is kept only when the
                    // server error for SerialNum was actually shown. LocalValidationCheck never
                    // flags SerialNum, so its IsValid here comes from the server alone.
                    SerialErrCode = SerialNum.IsValid ? result.ErrorFieldList.Where(i => i.FieldName == SerialNum.Name).Select(s => s.ErrorCode).FirstOrDefault() : null;
                    ObtatoId = function(ObtatoId, result.ErrorFieldList, progress);
                    Password = function(Password, result.ErrorFieldList, progress);
                    UserLastName = function(UserLastName, result.ErrorFieldList, progress);
                    UserFirstName = function(UserFirstName, result.ErrorFieldList, progress);
                    UserLastName_Kana = function(UserLastName_Kana, result.ErrorFieldList, progress);
                    UserFirstName_Kana = function(UserFirstName_Kana, result.ErrorFieldList, progress);
                    RepresentLastName = function(RepresentLastName, result.ErrorFieldList, progress);
                    RepresentFirstName = function(RepresentFirstName, result.ErrorFieldList, progress);
                    RepresentLastName_Kana = function(RepresentLastName_Kana, result.ErrorFieldList, progress);
                    RepresentFirstName_Kana = function(RepresentFirstName_Kana, result.ErrorFieldList, progress);
                    ContactLastName = function(ContactLastName, result.ErrorFieldList, progress);
                    ContactFirstName = function(ContactFirstName, result.ErrorFieldList, progress);
                    ContactLastName_Kana = function(ContactLastName_Kana, result.ErrorFieldList, progress);
                    ContactFirstName_Kana = function(ContactFirstName_Kana, result.ErrorFieldList, progress);
                    Post = function(Post, result.ErrorFieldList, progress);
                    this.Address1 = function(Address1, result.ErrorFieldList, progress);
                    this.Address2 = function(Address2, result.ErrorFieldList, progress);
                    this.Address3 = function(Address3, result.ErrorFieldList, progress);
                    this.Tel1 = function(Tel1, result.ErrorFieldList, progress);
                    this.Tel2 = function(Tel2, result.ErrorFieldList, progress);
                    this.Tel3 = function(Tel3, result.ErrorFieldList, progress);
                    this.ContactTel1 = function(ContactTel1, result.ErrorFieldList, progress);
                    this.ContactTel2 = function(ContactTel2, result.ErrorFieldList, progress);
                    this.ContactTel3 = function(ContactTel3, result.ErrorFieldList, progress);
                    this.Fax1 = function(Fax1, result.ErrorFieldList, progress);
                    this.Fax2 = function(Fax2, result.ErrorFieldList, progress);
                    this.Fax3 = function(Fax3, result.ErrorFieldList, progress);
                    // The lambda takes and returns an InputDetail, which cannot be assigned back
                    // to the CheckBoxDetail property, so its flag and message are copied across
                    // instead.
                    InputDetail enquete33 = function(Enquete33, result.ErrorFieldList, progress);
                    Enquete33.IsValid = enquete33.IsValid;
                    Enquete33.Message = enquete33.Message;
                    // The combo answers repeat the lambda's rule by hand with fixed field names:
                    // PrefectureCd shows on the Contact step, Type through Place ("Q1" to "Q6") on
                    // the Enquete step, and all of them at Confirm. They are updated in place, not
                    // reassigned, so this class raises no PropertyChanged for the combo properties
                    // here.
                    if (!PrefectureCd.IsValid)
                    {
                        if (result.ErrorFieldList.Any(i => i.FieldName == "bns_grp.prefecture_cd")
                            && (progress == RegState.Contact || progress == RegState.Confirm))
                        {
                            PrefectureCd.IsValid = true;
                            PrefectureCd.Message = result.ErrorFieldList.Where(i => i.FieldName == "bns_grp.prefecture_cd")
                                .FirstOrDefault().ErrorMessage;
                        }
                        else
                        {
                            PrefectureCd.IsValid = false;
                            PrefectureCd.Message = null;
                        }
                    }

                    // Example: with a server error named "Q1" on the Enquete step, Type is flagged
                    // with that message; on the Contact step the same error is dropped and Type's
                    // message cleared.
                    if (!Type.IsValid)
                    {
                        if (result.ErrorFieldList.Any(i => i.FieldName == "Q1")
                            && (progress == RegState.Enquete || progress == RegState.Confirm))
                        {
                            Type.IsValid = true;
                            Type.Message = result.ErrorFieldList.Where(i => i.FieldName == "Q1")
                                .FirstOrDefault().ErrorMessage;
                        }
                        else
                        {
                            Type.IsValid = false;
                            Type.Message = null;
                        }
                    }
                    if (!Scale.IsValid)
                    {
                        if (result.ErrorFieldList.Any(i => i.FieldName == "Q2")
                            && (progress == RegState.Enquete || progress == RegState.Confirm))
                        {
                            Scale.IsValid = true;
                            Scale.Message = result.ErrorFieldList.Where(i => i.FieldName == "Q2")
                                .FirstOrDefault().ErrorMessage;
                        }
                        else
                        {
                            Scale.IsValid = false;
                            Scale.Message = null;
                        }
                    }
                    if (!Industry.IsValid)
                    {
                        if (result.ErrorFieldList.Any(i => i.FieldName == "Q3")
                            && (progress == RegState.Enquete || progress == RegState.Confirm))
                        {
                            Industry.IsValid = true;
                            Industry.Message = result.ErrorFieldList.Where(i => i.FieldName == "Q3")
                                .FirstOrDefault().ErrorMessage;
                        }
                        else
                        {
                            Industry.IsValid = false;
                            Industry.Message = null;
                        }
                    }
                    if (!Duration.IsValid)
                    {
                        if (result.ErrorFieldList.Any(i => i.FieldName == "Q4")
                            && (progress == RegState.Enquete || progress == RegState.Confirm))
                        {
                            Duration.IsValid = true;
                            Duration.Message = result.ErrorFieldList.Where(i => i.FieldName == "Q4")
                                .FirstOrDefault().ErrorMessage;
                        }
                        else
                        {
                            Duration.IsValid = false;
                            Duration.Message = null;
                        }
                    }
                    if (!Form.IsValid)
                    {
                        if (result.ErrorFieldList.Any(i => i.FieldName == "Q5")
                            && (progress == RegState.Enquete || progress == RegState.Confirm))
                        {
                            Form.IsValid = true;
                            Form.Message = result.ErrorFieldList.Where(i => i.FieldName == "Q5")
                                .FirstOrDefault().ErrorMessage;
                        }
                        else
                        {
                            Form.IsValid = false;
                            Form.Message = null;
                        }
                    }
                    if (!Place.IsValid)
                    {
                        if (result.ErrorFieldList.Any(i => i.FieldName == "Q6")
                            && (progress == RegState.Enquete || progress == RegState.Confirm))
                        {
                            Place.IsValid = true;
                            Place.Message = result.ErrorFieldList.Where(i => i.FieldName == "Q6")
                                .FirstOrDefault().ErrorMessage;
                        }
                        else
                        {
                            Place.IsValid = false;
                            Place.Message = null;
                        }
                    }
                    // IsValiField and IsValiControl are computed on read, so they are announced
                    // once all flags are final.
                    OnPropertyChanged(() => this.IsValiField);
                    OnPropertyChanged(() => this.IsValiControl);
                    break;
                // On Error no server errors are applied and no summaries are announced here; the
                // entries keep only the local flags, which LocalValidationCheck has already
                // announced.
                case Status.Error:
                    return;
                // Any other status applies no server errors, so only the local results remain, and
                // the summaries are announced again.
                default:
                    OnPropertyChanged(() => this.IsValiField);
                    OnPropertyChanged(() => this.IsValiControl);
                    break;
            }
        }

        /// <summary>
        /// ヴァリデーションチェックを初期化
        /// </summary>
        public void ValidInitialization()
        {
            // Clears every error flag and message so a new round of checks starts with nothing
            // flagged. Two lambdas are needed because InputDetail and ComboBoxItemModel are
            // separate types; each returns its input so the result can be assigned back through
            // the setter, which raises PropertyChanged.
            Func<InputDetail, InputDetail> functionA =
                new Func<InputDetail, InputDetail>(
                    (input) =>
                    {
                        // A null entry is passed back unchanged, so the reset does not fail on
                        // entries that were never created.
                        if (input != null)
                        {
                            input.IsValid = false;
                            input.Message = null;
                        }
                        return input;
                    });
            Func<ComboBoxItemModel, ComboBoxItemModel> functionB =
                new Func<ComboBoxItemModel, ComboBoxItemModel>(
                    (input) =>
                    {
                        if (input != null)
                        {
                            input.IsValid = false;
                            input.Message = null;
                        }
                        return input;
                    });
            SerialNum = functionA(SerialNum);
            // The server code belongs to the previous round's SerialNum error, so it is cleared
            // together with the flags.
            SerialErrCode = null;
            ObtatoId = functionA(ObtatoId);
            Password = functionA(Password);
            UserLastName = functionA(UserLastName);
            UserFirstName = functionA(UserFirstName);
            UserLastName_Kana = functionA(UserLastName_Kana);
            UserFirstName_Kana = functionA(UserFirstName_Kana);
            RepresentLastName = functionA(RepresentLastName);
            RepresentFirstName = functionA(RepresentFirstName);
            RepresentLastName_Kana = functionA(RepresentLastName_Kana);
            RepresentFirstName_Kana = functionA(RepresentFirstName_Kana);
            ContactLastName = functionA(ContactLastName);
            ContactFirstName = functionA(ContactFirstName);
            ContactLastName_Kana = functionA(ContactLastName_Kana);
            ContactFirstName_Kana = functionA(ContactFirstName_Kana);
            Post = functionA(Post);
            Address1 = functionA(Address1);
            Address2 = functionA(Address2);
            Address3 = functionA(Address3);
            Tel1 = functionA(Tel1);
            Tel2 = functionA(Tel2);
            Tel3 = functionA(Tel3);
            ContactTel1 = functionA(ContactTel1);
            ContactTel2 = functionA(ContactTel2);
            ContactTel3 = functionA(ContactTel3);
            Fax1 = functionA(Fax1);
            Fax2 = functionA(Fax2);
            Fax3 = functionA(Fax3);
            // Enquete33 is reset by copying from the lambda's result, for the same typing reason
            // as in SetValiInfo.
            InputDetail enquete33 = functionA(Enquete33);
            Enquete33.IsValid = enquete33.IsValid;
            Enquete33.Message = enquete33.Message;
            // Combo flags are reset in place on the same objects, and reassigning them raises
            // PropertyChanged for each combo property.
            PrefectureCd = functionB(PrefectureCd);
            Type = functionB(Type);
            Scale = functionB(Scale);
            Industry = functionB(Industry);
            Duration = functionB(Duration);
            Form = functionB(Form);
            Place = functionB(Place);

            // With every flag just cleared, IsValiField reads false and IsValiControl reads
            // RegState.None.
            OnPropertyChanged(() => this.IsValiField);
            OnPropertyChanged(() => this.IsValiControl);
        }

        /// <summary>
        /// ローカルチェックを行う
        /// </summary>
        public void LocalValidationCheck(RegState progress)
        {
            // Resets all flags first, so calling this method alone gives the local result with no
            // server errors left over. Each rule below runs only when its entries belong to
            // progress, so entries of other steps stay clear.
            ValidInitialization();

            // The ID must match the re-typed value in ObtatoId_check; a mismatch flags ObtatoId
            // with MSG510, and ObtatoId_check has no error state to flag.
            if (ObtatoId.Control == progress)
            {
                // Null and empty are normalised to null, so an empty entry and an untouched
                // confirmation box count as matching. Any other difference, including case, is an
                // error on ObtatoId only.
                string obtatoId = (string.IsNullOrEmpty(ObtatoId.Input)) ? null : ObtatoId.Input;
                string obtatoId_check = (string.IsNullOrEmpty(ObtatoId_check)) ? null : ObtatoId_check;
                if (obtatoId != obtatoId_check)
                {
                    ObtatoId.IsValid = true;
                    ObtatoId.Message = Properties.Resources.MSG510;
                }
            }
            // Password is compared with Password_check the same way as the ID: null and empty
            // count as equal, any other difference flags Password with MSG511, so "secret" against
            // "" is a mismatch while "" against null is not.
            if (Password.Control == progress)
            {
                string password = (string.IsNullOrEmpty(Password.Input)) ? null : Password.Input;
                string password_check = (string.IsNullOrEmpty(Password_check)) ? null : Password_check;
                if (password != password_check)
                {
                    Password.IsValid = true;
                    Password.Message = Properties.Resources.MSG511;
                }
            }
            // Representative name pair: both empty or both filled is accepted, but one side alone
            // puts MSG512 on the empty side, e.g. last name "X" with an empty first name flags
            // RepresentFirstName only. The rule runs only when both entries belong to progress.
            if (RepresentLastName.Control == progress && RepresentFirstName.Control == progress)
            {
                // The empty case and the full case both reset the pair explicitly, so no flag from
                // an earlier rule can remain on either side.
                if (string.IsNullOrEmpty(RepresentLastName.Input) && string.IsNullOrEmpty(RepresentFirstName.Input))
                {
                    RepresentLastName.IsValid = false;
                    RepresentLastName.Message = null;
                    RepresentFirstName.IsValid = false;
                    RepresentFirstName.Message = null;
                }
                else if (!string.IsNullOrEmpty(RepresentLastName.Input) && !string.IsNullOrEmpty(RepresentFirstName.Input))
                {
                    RepresentLastName.IsValid = false;
                    RepresentLastName.Message = null;
                    RepresentFirstName.IsValid = false;
                    RepresentFirstName.Message = null;
                }
                else
                {
                    // In this branch exactly one side is empty, so exactly one of the two checks
                    // below fires.
                    if (string.IsNullOrEmpty(RepresentLastName.Input))
                    {
                        RepresentLastName.IsValid = true;
                        RepresentLastName.Message = Properties.Resources.MSG512;
                    }
                    if (string.IsNullOrEmpty(RepresentFirstName.Input))
                    {
                        RepresentFirstName.IsValid = true;
                        RepresentFirstName.Message = Properties.Resources.MSG512;
                    }
                }
            }
            // The same all-or-none rule is applied to the kana pair independently of the name
            // pair, so a filled name with an empty kana pair passes.
            if (RepresentLastName_Kana.Control == progress && RepresentFirstName_Kana.Control == progress)
            {
                if (string.IsNullOrEmpty(RepresentLastName_Kana.Input) && string.IsNullOrEmpty(RepresentFirstName_Kana.Input))
                {
                    RepresentLastName_Kana.IsValid = false;
                    RepresentLastName_Kana.Message = null;
                    RepresentFirstName_Kana.IsValid = false;
                    RepresentFirstName_Kana.Message = null;
                }
                else if (!string.IsNullOrEmpty(RepresentLastName_Kana.Input) && !string.IsNullOrEmpty(RepresentFirstName_Kana.Input))
                {
                    RepresentLastName_Kana.IsValid = false;
                    RepresentLastName_Kana.Message = null;
                    RepresentFirstName_Kana.IsValid = false;
                    RepresentFirstName_Kana.Message = null;
                }
                else
                {
                    if (string.IsNullOrEmpty(RepresentLastName_Kana.Input))
                    {
                        RepresentLastName_Kana.IsValid = true;
                        RepresentLastName_Kana.Message = Properties.Resources.MSG512;
                    }
                    if (string.IsNullOrEmpty(RepresentFirstName_Kana.Input))
                    {
                        RepresentFirstName_Kana.IsValid = true;
                        RepresentFirstName_Kana.Message = Properties.Resources.MSG512;
                    }
                }
            }
            // Contact names use a stricter rule: each side is required on its own, and each empty
            // side gets MSG513, so leaving both empty flags both.
            if (ContactLastName.Control == progress && ContactFirstName.Control == progress)
            {
                if (string.IsNullOrEmpty(ContactLastName.Input))
                {
                    ContactLastName.IsValid = true;
                    ContactLastName.Message = Properties.Resources.MSG513;
                }
                else
                {
                    ContactLastName.IsValid = false;
                    ContactLastName.Message = null;
                }
                if (string.IsNullOrEmpty(ContactFirstName.Input))
                {
                    ContactFirstName.IsValid = true;
                    ContactFirstName.Message = Properties.Resources.MSG513;
                }
                else
                {
                    ContactFirstName.IsValid = false;
                    ContactFirstName.Message = null;
                }
            }
            // The contact kana names follow the same per-side requirement with MSG513.
            if (ContactLastName_Kana.Control == progress && ContactFirstName_Kana.Control == progress)
            {
                if (string.IsNullOrEmpty(ContactLastName_Kana.Input))
                {
                    ContactLastName_Kana.IsValid = true;
                    ContactLastName_Kana.Message = Properties.Resources.MSG513;
                }
                else
                {
                    ContactLastName_Kana.IsValid = false;
                    ContactLastName_Kana.Message = null;
                }
                if (string.IsNullOrEmpty(ContactFirstName_Kana.Input))
                {
                    ContactFirstName_Kana.IsValid = true;
                    ContactFirstName_Kana.Message = Properties.Resources.MSG513;
                }
                else
                {
                    ContactFirstName_Kana.IsValid = false;
                    ContactFirstName_Kana.Message = null;
                }
            }
            // Company phone: all three parts empty or all three filled passes, and a partial
            // number flags each empty part with MSG512, e.g. "03", "", "5678" flags only Tel2.
            // Tel1.IsValid was cleared at the top, so the step test decides, with Tel1's step
            // standing for the whole group.
            if (Tel1.IsValid == false && Tel1.Control == progress)
            {
                if (string.IsNullOrEmpty(Tel1.Input) && string.IsNullOrEmpty(Tel2.Input) && string.IsNullOrEmpty(Tel3.Input))
                {
                    Tel1.IsValid = false;
                    Tel1.Message = null;
                    Tel2.IsValid = false;
                    Tel2.Message = null;
                    Tel3.IsValid = false;
                    Tel3.Message = null;
                }
                else if (!string.IsNullOrEmpty(Tel1.Input) && !string.IsNullOrEmpty(Tel2.Input) && !string.IsNullOrEmpty(Tel3.Input))
                {
                    Tel1.IsValid = false;
                    Tel1.Message = null;
                    Tel2.IsValid = false;
                    Tel2.Message = null;
                    Tel3.IsValid = false;
                    Tel3.Message = null;
                }
                else
                {
                    // Here one or two parts are empty; each empty part is flagged separately, so
                    // two empty parts get two messages.
                    if (string.IsNullOrEmpty(Tel1.Input))
                    {
                        Tel1.IsValid = true;
                        Tel1.Message = Properties.Resources.MSG512;
                    }
                    if (string.IsNullOrEmpty(Tel2.Input))
                    {
                        Tel2.IsValid = true;
                        Tel2.Message = Properties.Resources.MSG512;
                    }
                    if (string.IsNullOrEmpty(Tel3.Input))
                    {
                        Tel3.IsValid = true;
                        Tel3.Message = Properties.Resources.MSG512;
                    }
                }
            }
            // The contact phone follows the same all-or-none rule, so leaving all three parts
            // blank passes, while "090", "1234", "" flags ContactTel3.
            if (ContactTel1.IsValid == false && ContactTel1.Control == progress)
            {
                if (string.IsNullOrEmpty(ContactTel1.Input) && string.IsNullOrEmpty(ContactTel2.Input) && string.IsNullOrEmpty(ContactTel3.Input))
                {
                    ContactTel1.IsValid = false;
                    ContactTel1.Message = null;
                    ContactTel2.IsValid = false;
                    ContactTel2.Message = null;
                    ContactTel3.IsValid = false;
                    ContactTel3.Message = null;
                }
                else if (!string.IsNullOrEmpty(ContactTel1.Input) && !string.IsNullOrEmpty(ContactTel2.Input) && !string.IsNullOrEmpty(ContactTel3.Input))
                {
                    ContactTel1.IsValid = false;
                    ContactTel1.Message = null;
                    ContactTel2.IsValid = false;
                    ContactTel2.Message = null;
                    ContactTel3.IsValid = false;
                    ContactTel3.Message = null;
                }
                else
                {
                    if (string.IsNullOrEmpty(ContactTel1.Input))
                    {
                        ContactTel1.IsValid = true;
                        ContactTel1.Message = Properties.Resources.MSG512;
                    }
                    if (string.IsNullOrEmpty(ContactTel2.Input))
                    {
                        ContactTel2.IsValid = true;
                        ContactTel2.Message = Properties.Resources.MSG512;
                    }
                    if (string.IsNullOrEmpty(ContactTel3.Input))
                    {
                        ContactTel3.IsValid = true;
                        ContactTel3.Message = Properties.Resources.MSG512;
                    }
                }
            }
            // The fax number follows the same all-or-none rule with MSG512, e.g. "", "", "1234"
            // flags Fax1 and Fax2.
            if (Fax1.IsValid == false && Fax1.Control == progress)
            {
                if (string.IsNullOrEmpty(Fax1.Input) && string.IsNullOrEmpty(Fax2.Input) && string.IsNullOrEmpty(Fax3.Input))
                {
                    Fax1.IsValid = false;
                    Fax1.Message = null;
                    Fax2.IsValid = false;
                    Fax2.Message = null;
                    Fax3.IsValid = false;
                    Fax3.Message = null;
                }
                else if (!string.IsNullOrEmpty(Fax1.Input) && !string.IsNullOrEmpty(Fax2.Input) && !string.IsNullOrEmpty(Fax3.Input))
                {
                    Fax1.IsValid = false;
                    Fax1.Message = null;
                    Fax2.IsValid = false;
                    Fax2.Message = null;
                    Fax3.IsValid = false;
                    Fax3.Message = null;
                }
                else
                {
                    if (string.IsNullOrEmpty(Fax1.Input))
                    {
                        Fax1.IsValid = true;
                        Fax1.Message = Properties.Resources.MSG512;
                    }
                    if (string.IsNullOrEmpty(Fax2.Input))
                    {
                        Fax2.IsValid = true;
                        Fax2.Message = Properties.Resources.MSG512;
                    }
                    if (string.IsNullOrEmpty(Fax3.Input))
                    {
                        Fax3.IsValid = true;
                        Fax3.Message = Properties.Resources.MSG512;
                    }
                }
            }

            // The summaries are computed from the flags just set, so they are announced here;
            // SetValiInfo may announce them again after adding server errors.
            OnPropertyChanged(() => this.IsValiField);
            OnPropertyChanged(() => this.IsValiControl);
        }

        #endregion
    }
}
