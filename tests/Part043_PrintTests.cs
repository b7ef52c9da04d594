using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Obtato.CommonApp;
using Obtato.CommonApp.Print;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.rfd;
using Xunit;
using PrintForm = Obtato.CommonApp.Print.Frame.Form;

namespace Obtato.Tests
{
    public class Part043_PrintTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "Part043_" + Guid.NewGuid().ToString("N"));

        public Part043_PrintTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        #region PDF conversion

        /// <summary>
        /// A minimal XPS package: one fixed document whose pages have the given sizes (1/96 inch).
        /// </summary>
        private string WriteXps(params (int w, int h)[] pages)
        {
            string path = Path.Combine(dir, "doc.xps");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Action<string, string> add = (name, text) =>
                {
                    using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                    {
                        w.Write(text);
                    }
                };
                add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"/>");
                add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"R0\" Type=\"http://schemas.microsoft.com/xps/2005/06/fixedrepresentation\" Target=\"/FixedDocumentSequence.fdseq\"/></Relationships>");
                add("FixedDocumentSequence.fdseq", "<FixedDocumentSequence xmlns=\"http://schemas.microsoft.com/xps/2005/06\">"
                    + "<DocumentReference Source=\"/Documents/1/FixedDocument.fdoc\"/></FixedDocumentSequence>");
                add("Documents/1/FixedDocument.fdoc", "<FixedDocument xmlns=\"http://schemas.microsoft.com/xps/2005/06\">"
                    + string.Concat(pages.Select((p, i) => "<PageContent Source=\"Pages/" + (i + 1) + ".fpage\"/>")) + "</FixedDocument>");
                for (int i = 0; i < pages.Length; i++)
                {
                    add("Documents/1/Pages/" + (i + 1) + ".fpage", "<FixedPage xmlns=\"http://schemas.microsoft.com/xps/2005/06\" Width=\""
                        + pages[i].w + "\" Height=\"" + pages[i].h + "\" xml:lang=\"ja-JP\"/>");
                }
            }
            return path;
        }

        [Fact]
        public void XpsIsConvertedToAPdfWithOnePagePerXpsPage()
        {
            string xps = WriteXps((794, 1123), (1123, 794));
            string pdf = Path.Combine(dir, "doc.pdf");

            PDFConvert.Execute(xps, pdf);

            string text = Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF", text);
            Assert.Equal(2, Regex.Matches(text, @"/Type\s*/Page\b(?!s)").Count);
        }

        [Fact]
        public void AFileThatIsNoXpsGivesNoPdfAndIsLogged()
        {
            string bad = Path.Combine(dir, "bad.xps");
            File.WriteAllText(bad, "not a package");
            string pdf = Path.Combine(dir, "bad.pdf");

            PDFConvert.Execute(bad, pdf);

            Assert.False(File.Exists(pdf));
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "Obtato", "Log", Process.GetCurrentProcess().ProcessName + ".log");
            Assert.Contains("Convert XPS to PDF : Failed", File.ReadAllText(log));
        }

        #endregion

        #region frame and page layout

        private PrintForm ReadForm(string rfd)
        {
            string path = Path.Combine(dir, "form.rfd");
            File.WriteAllText(path, rfd, Encoding.GetEncoding(932));
            var form = new PrintForm();
            using (var reader = new RFDReader("form.rfd", new[] { dir }))
            {
                reader.readFormContents(form);
                Assert.True(reader.status, reader.errorMessage);
                Assert.True(reader.isEndOfRead());
            }
            return form;
        }

        [Fact]
        public void FramesArePlacedAgainstTheirParentWhenThePageIsShown()
        {
            var form = ReadForm(@"
                Page(1) {
                    LayoutFrame(2) Position(100, 50) Size(Variable, Variable) {
                        Box(3) Position(0, 0) Size(400, 100) { }
                        Box(4) Position(Fix 40, 120) Size(200, 60) { }
                    }
                    LayoutFrame(5) Position(0, 0) Size(1000, 500) {
                        Box(6) Position(Right, Bottom) Size(300, 100) { }
                        Box(7) Position(HCenter, VCenter) Size(200, 100) { }
                    }
                }");

            form.SetCurrentPage(1);
            FormPage page = form.CurrentPage();

            // Variable frame: as wide and tall as its children reach.
            Frame outer = page.SearchFrameByID(2);
            Assert.Equal(400, outer.Width);
            Assert.Equal(180, outer.Height);
            Assert.Equal(140, page.SearchFrameByID(4).absX());
            Assert.Equal(170, page.SearchFrameByID(4).absY());

            // Right/bottom and centred children follow the fixed parent's size.
            Frame right = page.SearchFrameByID(6);
            Assert.Equal(700, right.X);
            Assert.Equal(400, right.Y);
            Frame centred = page.SearchFrameByID(7);
            Assert.Equal(400, centred.X);
            Assert.Equal(200, centred.Y);
        }

        [Fact]
        public void ASwitchFrameTakesTheSizeOfTheChildItShows()
        {
            var form = ReadForm(@"
                Page(1) {
                    LayoutSwitch(10) Position(0, 0) Size(Variable, Variable) {
                        Box(11) Size(500, 10) { }
                        Box(12) Size(20, 30) { }
                    }
                }");
            form.SetCurrentPage(1);
            var switchFrame = (SwitchFrame)form.CurrentPage().SearchFrameByID(10);
            Assert.Equal(500, switchFrame.Width);

            switchFrame.SwitchChild(12);

            Assert.Same(switchFrame.SearchFrameByID(12), switchFrame.SwitchedChild());
            Assert.Equal(20, switchFrame.Width);
            Assert.Equal(30, switchFrame.Height);
        }

        /// <summary>
        /// A device with an A4 page in layout units (0.1 mm) and 10 dots per unit of margin slack.
        /// </summary>
        private class A4Device : FilePD
        {
            public A4Device() : base(IntPtr.Zero, null, null) { }
            public override bool IsInfinityBandDevice() { return false; }
            public override FrameSize PaperSizeUnitBase() { return new FrameSize(2100, 2970); }
            public override int Horzres() { return 2100; }
            public override int Horzsize() { return 210; }
        }

        [Fact]
        public void FramesTiedToThePaperArePlacedOnThePageOfTheDevice()
        {
            var form = ReadForm(@"
                Page(1) {
                    Box(2) Position(PaperRight, PaperBottom) Size(300, 100) { }
                    Box(3) Position(PaperCenter, PaperTop) Size(300, 100) { }
                    Box(4) Position(PaperLeft, 70) Size(300, 100) { }
                }");
            form.SetHeart(new FpkitHeart { PaperMarginWidth = 100, PaperMarginHeight = 50 });
            form.SetCurrentPage(1);
            FormPage page = form.CurrentPage();
            var device = new A4Device();

            foreach (int id in new[] { 2, 3, 4 })
            {
                page.SearchFrameByID(id).ReLayouting(device);
            }

            // Right and bottom keep one unit of slack (2100 / 210 = 10) inside the paper edge.
            Assert.Equal(1790, page.SearchFrameByID(2).X);
            Assert.Equal(2860, page.SearchFrameByID(2).Y);
            // Centred in the paper right of the margin: (2100 - 100 - 300 - 10) / 2 + 100.
            Assert.Equal(945, page.SearchFrameByID(3).X);
            Assert.Equal(50, page.SearchFrameByID(3).Y);
            Assert.Equal(100, page.SearchFrameByID(4).X);
            Assert.True(page.SearchFrameByID(4).IsAfterRelayout());
        }

        private class A4Printer : PrintDevice
        {
            public A4Printer() : base(IntPtr.Zero, null) { }
            public override int Vertsize() { return 297; }
        }

        [Fact]
        public void APrinterWithNoLayoutBandYetTakesThePageHeight()
        {
            // 297 mm in tenths of a millimetre, less a margin of one millimetre.
            Assert.Equal(2960, new A4Printer().MaxHeight());
        }

        [Fact]
        public void AWindowsLineBreakInTextIsOneLineBreakInTheFile()
        {
            string path = Path.Combine(dir, "out.txt");
            var device = new FilePD(null, new FilePDData { filename = path, useComma = true }, null);
            device.BeginDocument("out", 1);
            device.DrawText(new FrameRectangle(), "a\r\nb", new frTextProperty());
            device.EndDocument(true);
            Assert.Equal("a,\r\nb,", File.ReadAllText(path));
        }

        [Fact]
        public void AFormWithAnUnknownItemIsNotRead()
        {
            string path = Path.Combine(dir, "broken.rfd");
            File.WriteAllText(path, "Page(1) { Box(2) { Wobble(3); } }", Encoding.GetEncoding(932));
            var form = new PrintForm();
            using (var reader = new RFDReader("broken.rfd", new[] { dir }))
            {
                reader.readFormContents(form);
                Assert.False(reader.status);
                Assert.Contains("Wobble", reader.errorMessage);
            }
        }

        [Fact]
        public void APageNumberKeepsTheTextAroundItsMark()
        {
            var controller = new Obtato.CommonApp.Print.control.RWController(new Obtato.CommonApp.Print.provider.ProviderClass());
            controller.SetPageFormat(9, "- # -");

            Assert.Equal("- 0 -", controller.RequestData(9));
        }

        #endregion

        #region print settings

        [Fact]
        public void FormPrintSettingsSurviveTheirXmlForm()
        {
            var xml = new XElement("FormSetting",
                new XElement("chohyo", "合計残高試算表"), new XElement("formName", "A4縦"), new XElement("rfbName", "kessan"),
                new XElement("rfbSection", "main"), new XElement("pageFrom", 2), new XElement("pageTo", 9),
                new XElement("startPageNo", 1), new XElement("kikanStrType", 3), new XElement("printJigyoshoMei", true),
                new XElement("printKaikeiJimushoMei", false), new XElement("printPage", true), new XElement("pageFormatType", 1),
                new XElement("printDate", true), new XElement("useShoribi", false), new XElement("shiteibi", new DateTime(2024, 3, 31)),
                new XElement("title", "試算表"), new XElement("formType", 4), new XElement("keisenNashi", false),
                new XElement("amikake", true), new XElement("useScaling", true), new XElement("hMargin", 1.5),
                new XElement("vMargin", -2.25), new XElement("scale", 0.9), new XElement("hMarginType", 2),
                new XElement("allowKikanStrType", true), new XElement("allowPrintJigyoshoMei", true),
                new XElement("allowPrintKaikeiJimushoMei", false), new XElement("allowPrintPage", true),
                new XElement("allowPageFormatType", true), new XElement("allowPrintDate", false), new XElement("allowTitle", true),
                new XElement("allowScaling", true), new XElement("printerName", "Printer 1"), new XElement("colorMode", true),
                new XElement("houkou_org", 1), new XElement("paper_org", 9), new XElement("paperLength_org", 2970),
                new XElement("paperWidth_org", 2100), new XElement("formWidth", 1900), new XElement("houkou", 2),
                new XElement("paper", 8), new XElement("paperLength", 4200), new XElement("paperWidth", 2970),
                new XElement("copies", 3), new XElement("printAllPage", false),
                new XElement("general", new XAttribute("Num", 0), "abc"), new XElement("general", new XAttribute("Num", 3), "xyz"));

            using (var setting = new PRINT_SETTING_FORM(xml))
            {
                Assert.Equal("合計残高試算表", setting.chohyo);
                Assert.Equal(-2.25, setting.vMargin);
                Assert.Equal(new DateTime(2024, 3, 31), setting.shiteibi);
                Assert.Equal(new[] { 0, 3 }, setting.general.Keys.ToArray());
                Assert.True(XNode.DeepEquals(xml, setting.GetXElement()), setting.GetXElement().ToString());
            }
        }

        [Fact]
        public void ANameLongerThanItsSlotIsCutToFit()
        {
            var xml = new XElement("ChohyoSetting", new XElement("rfdName", new string('あ', 30)));

            using (var setting = new PRINT_SETTING_CHOHYO(xml))
            {
                // 41 bytes hold 40 bytes of text and the terminating null: 20 double-byte characters.
                Assert.Equal(new string('あ', 20), setting.rfdName);
            }
        }

        [Fact]
        public void AUnicodePrinterSettingIsClonedWithItsOwnLayout()
        {
            var xml = new XElement("PrinterDEVMODE", new XAttribute("dmDeviceName", "Printer 1"),
                new XAttribute("dmSpecVersion", 1025), new XAttribute("dmDriverVersion", 1), new XAttribute("dmSize", 220),
                new XElement("dmDriverExtra", 0), new XElement("dmFields", 259),
                new XElement("dmOrientation", 2), new XElement("dmPaperSize", 9), new XElement("dmCopies", 3));

            using (var devMode = new DEVMODE(xml))
            {
                var clone = devMode.CloneNew();
                Assert.True(XNode.DeepEquals(xml, clone.GetXElement()), clone.GetXElement().ToString());
            }
        }

        [Fact]
        public void ARangeOfDoublesFromZeroCountsInUnitSteps()
        {
            Assert.Equal(new[] { 0d, 1d, 2d, 3d }, new Obtato.CommonApp.Print.OutputDevice.Range<double>(0, 3).ToArray());
        }

        #endregion
    }
}
