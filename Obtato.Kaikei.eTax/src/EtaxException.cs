/*
 * Defines the contract every e-Tax output error exposes, namely a severity, a message-box text and
 * an XML fragment of friendly messages, together with the concrete errors for XSLT failures, XTX
 * file writes, other failures and an aggregate of several errors. The base constructor that takes
 * an inner exception calls the plugin base without arguments and then writes the inner exception
 * through reflection. The aggregator reports the severity and text of the member that sorts first
 * by severity and merges the Message elements of all members. The event args carry a loaded
 * 所得税申告書.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.eTax.Properties;
using System.Security;
using Obtato.Kaikei.Common;
using System.Reflection;
using Plugin = Obtato.Kaikei.Plugin.Contract;

namespace Obtato.Kaikei.eTax
{
    class ChohyoDataLoadedEventArgs : EventArgs
    {
        #region プロパティ
        public 所得税申告書
            ChohyoData { get; private set; }
            #endregion

        #region コンストラクタ
        public ChohyoDataLoadedEventArgs(所得税申告書 chohyoData)
        {
            ChohyoData = chohyoData;
        }
        #endregion

    }

    #region ETaxOutputException
    public abstract class EtaxOutputException : Plugin::EtaxOutputException
    {
        #region プロパティ
        public abstract Severities Severity { get; }
        public abstract string MessageBoxText { get;}
        public abstract XElement FriendlyMessages { get; }
        #endregion

        #region メソッド
        /// <summary>
        /// Writes Exception's private _innerException field so that InnerException returns e; if
        /// the runtime has no field of that name, MemberNotFoundException is thrown instead.
        /// </summary>
        void SetInnerException(Exception e)
        {
            Type t = typeof(Exception);
            FieldInfo messageField = t.GetField("_innerException",
                BindingFlags.Instance | BindingFlags.NonPublic);
            if (messageField == null)
            {
                throw new MemberNotFoundException(t, MemberTypes.Field, "_innerException");
            }
            messageField.SetValue(this, e);
        }
        #endregion

        #region コンストラクタ
        protected EtaxOutputException()
        {
        }

        protected EtaxOutputException(Exception innerException)
        {
            SetInnerException(innerException);
        }
        #endregion
    }
    #endregion

    #region EtaxXsltException
    class EtaxXsltException : EtaxOutputException
    {
        #region コンストラクタ
        public EtaxXsltException(Exception innerException)
            : base(innerException)
        {
        }
        #endregion

        #region プロパティ
        public override XElement FriendlyMessages
        {
            get
            {
                // Builds one Message element holding a Process element and a Msg element with
                // Severity="Error", the same shape the aggregator collects.
                return new XElement("Message",
                    new XElement("Process", Res.Process_Xslt),
                    new XElement("Msg",
                        new XAttribute("Severity", "Error"),
                        Res.Err_Internal));
            }
        }

        public override Severities Severity
        {
            get { return Severities.Error; }
        }

        public override string MessageBoxText
        {
            get { return Res.Emsg_Internal; }
        }
        #endregion
    }
    #endregion

    #region XtxFileOutputException
    class XtxFileOutputException : EtaxOutputException
    {
        #region メンバ
        string _xtxpath;
        #endregion

        #region コンストラクタ
        public XtxFileOutputException(string xtxpath, Exception innerException)
            : base(innerException)
        {
            _xtxpath = xtxpath;
        }
        #endregion

        #region プロパティ
        public override Severities Severity
        {
            get { return Severities.Error; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// The order of tests matters: DirectoryNotFoundException, DriveNotFoundException and
        /// PathTooLongException derive from IOException, so they must be tested before it. Any
        /// other type, and null, gives an empty string.
        /// </summary>
        public static string GetExceptionText(Exception e)
        {
            if (e is UnauthorizedAccessException)
            {
                return Res.Emsg_File_UnauthorizedAccess;
            }
            if (e is ArgumentException)
            {
                return Res.Emsg_File_Argument;
            }
            if (e is SecurityException)
            {
                return Res.Emsg_File_Security;
            }
            if (e is DirectoryNotFoundException)
            {
                return Res.Emsg_File_DirectoryNotFound;
            }
            if (e is DriveNotFoundException)
            {
                return Res.Emsg_File_DriveNotFound;
            }
            if (e is PathTooLongException)
            {
                return Res.Emsg_File_PathTooLong;
            }
            if (e is IOException)
            {
                return Res.Emsg_File_IO;
            }
            return string.Empty;
        }
        #endregion

        #region プロパティ
        public override string MessageBoxText
        {
            get
            {
                // Example: an UnauthorizedAccessException gives three lines, namely the Emsg_File
                // text, the access-denied text and the XTX path.
                var builder = new StringBuilder();
                builder.AppendLine(Res.Emsg_File);
                string text = GetExceptionText(InnerException);
                // An unmapped inner exception adds no middle line, so only the header and the path
                // remain.
                if (text != string.Empty)
                {
                    builder.AppendLine(text);
                }
                builder.AppendLine(_xtxpath);
                return builder.ToString();
            }
        }

        public override XElement FriendlyMessages
        {
            // Returns an empty Messages element, so inside an aggregator this error contributes no
            // Message children.
            get { return new XElement("Messages"); }
        }
        #endregion
    }
    #endregion

    #region EtaxOutputExceptionAggregator
    class EtaxOutputExceptionAggregator : EtaxOutputException
    {
        #region メンバ
        IEnumerable<EtaxOutputException> _exceptions;
        #endregion

        #region コンストラクタ
        public EtaxOutputExceptionAggregator(params EtaxOutputException[] exceptions)
        {
            _exceptions = exceptions;
        }
        #endregion

        #region プロパティ
        public override Severities Severity
        {
            get
            {
                // Takes the severity that sorts first in enum order; with no exceptions passed to
                // the constructor, First throws InvalidOperationException.
                return _exceptions.OrderBy(e => e.Severity)
                                  .Select(e => e.Severity)
                                  .First();
            }
        }

        public override string MessageBoxText
        {
            get
            {
                // OrderBy is stable, so among members with equal severity the one passed first to
                // the constructor supplies the text.
                return _exceptions.OrderBy(e => e.Severity)
                                  .Select(e => e.MessageBoxText)
                                  .First();
            }
        }

        public override XElement FriendlyMessages
        {
            get
            {
                // Reads FriendlyMessages on every member, so a member whose getter throws
                // NotSupportedException makes this getter throw as well.
                return new XElement("Messages",
                    _exceptions.SelectMany(e => e.FriendlyMessages.Elements("Message")));
            }
        }
        #endregion
    }
    #endregion

    #region EtaxOtherException
    public class EtaxOtherException : EtaxOutputException
    {
        #region コンストラクタ
        public EtaxOtherException(Exception e)
            : base(e)
        {
        }
        #endregion

        #region プロパティ
        public override Severities Severity
        {
            get { return Severities.Error; }
        }

        public override string MessageBoxText
        {
            get { return Res.Emsg_Internal; }
        }

        public override XElement FriendlyMessages
        {
            get { throw new NotSupportedException(); }
        }
        #endregion
    }
    #endregion
}
