/*
 * Base for printable output documents, with one shared current document in a static property and a
 * static lock object shared by every instance and subclass. Capability flags tell callers which
 * operations a subclass supports. GetPaginatorSource and GetSerializeStream return null when their
 * flag is off, and throw NotImplementedException when it is on but not overridden. The rect,
 * offset and size setters and Invalid do nothing unless overridden, and Dispose hands cleanup to
 * DisposeImpl.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Drawing.Printing;
using System.Printing;
using System.Windows;
using System.Windows.Xps.Packaging;
using Obtato.CommonApp.Print.Window;
using System.Windows.Markup;
using System.IO;
using Obtato.CommonApp.Print.Win32Wrapper;
using System.Windows.Threading;
using System.Windows.Xps;
using System.Xml.Xsl;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using System.Windows.Xps.Serialization;
using System.Windows.Documents.Serialization;

namespace Obtato.CommonApp.Print.OutputDevice
{
    public abstract class OutputDocument : IDisposable {

        public static OutputDocument CurrentDocument { get; protected set; }

        protected static object WorkingTicket = new object();

        /// <summary>
        /// Attached property registered on PageContent with a null default, so a page with no
        /// stored orientation reads as null.
        /// </summary>
        public static readonly DependencyProperty PageOrientation = DependencyProperty.RegisterAttached("PageOrientation",
            typeof(PageOrientation?),
            typeof(PageContent),
            new PropertyMetadata(null));


        public bool CanPrint { get; protected set; }

        public bool CanPreview { get; protected set; }

        public bool CanSerialize { get; protected set; }
        
        public bool HasSize { get; protected set; }

        public bool HasOffset { get; protected set; }

        public virtual bool IsAsync { get; set; }

        public int CurrentPageNo { get; protected set; }
        /// <summary>
        /// Has no value of its own; it returns CurrentPageNo each time it is read.
        /// </summary>
        public int MaxPageNo { get { return CurrentPageNo; } }


        public DateTime DocumentDate { get; protected set; }
        public string DocumentTitle { get; protected set; }


        /// <summary>
        /// Disposes the shared document before clearing the reference; with no current document it
        /// only sets null.
        /// </summary>
        internal static void ClearCurrentDocument() {
            if (CurrentDocument != null) {
                CurrentDocument.Dispose();
            }
            CurrentDocument = null;
        }

        public virtual IDocumentPaginatorSource GetPaginatorSource() {
            if (CanPreview) {
                throw new NotImplementedException();
            }
            return null;
        }

        public virtual PageOrientation? GetPageOrientation(int pagenum) {
            return null;
        }
        /// <summary>
        /// Throws unless a subclass overrides it, whatever the capability flags say.
        /// </summary>
        public virtual object GetSource() {
            throw new NotImplementedException();
        }

        public virtual Stream GetSerializeStream() {
            if (CanSerialize) {
                throw new NotImplementedException();
            }
            return null;
        }

        public virtual void Invalid() {
        }

        public virtual Rect? GetCurrentPageRect() {
            return null;
        }

        public virtual void SetRect(Rect rect) {
        }

        public virtual void SetRect(IEnumerable<Rect> rects) {
        }

        public virtual void SetOffset(Point offset) {
        }

        public virtual void SetOffset(IEnumerable<Point> offsets) {
        }

        public virtual void SetSize(Size size) {
        }

        public virtual void SetSize(IEnumerable<Size> sizies) {
        }


        public void Dispose() {
            // Subclasses put their cleanup in DisposeImpl; its bool result is discarded here.
            DisposeImpl();
            return;
        }

        protected virtual bool DisposeImpl() {
            return true;
        }
    }
}
