// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word): Word and COM
// can't be had here. Only the members MasterDictionaries calls. A document is a list of
// paragraphs kept as plain text: Open reads a file one paragraph a line, SaveAs writes the
// paragraphs as lines, so a .doc written by the program opens again; a real binary .doc is not read.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdNewDocumentType { wdNewBlankDocument = 0 }
    public enum WdOriginalFormat { wdOriginalDocumentFormat = 1 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }
    public enum WdSaveFormat { wdFormatDocument = 0 }
    public enum WdUnits { wdStory = 6 }
    public enum WdMovementType { wdMove = 0, wdExtend = 1 }

    public class Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; }
        public Selection Selection { get; }

        public Application()
        {
            Documents = new Documents(this);
            Selection = new Selection(this);
        }

        internal Document ActiveDocument { get; set; }

        /// <summary>
        /// Every argument is ignored in this stub, SaveChanges included: it only forgets the active
        /// document, whereas Word's Quit closes its documents and saves them or not as SaveChanges
        /// says.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            ActiveDocument = null;
        }
    }

    public class Documents
    {
        private readonly Application app;

        internal Documents(Application app) { this.app = app; }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return app.ActiveDocument = new Document(new List<string> { string.Empty });
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return app.ActiveDocument = new Document(new List<string>(File.ReadAllLines((string)FileName)));
        }
    }

    public class Document
    {
        internal readonly List<string> Lines;

        internal Document(List<string> lines)
        {
            Lines = lines;
            Paragraphs = new Paragraphs(this);
        }

        public Paragraphs Paragraphs { get; }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            File.WriteAllLines((string)FileName, Lines);
        }
    }

    public class Paragraphs
    {
        private readonly Document doc;

        internal Paragraphs(Document doc) { this.doc = doc; }

        public int Count => doc.Lines.Count;

        /// <summary>Word counts paragraphs from 1.</summary>
        public Paragraph this[int Index]
        {
            get
            {
                if (Index < 1 || Index > Count)
                    throw new ArgumentOutOfRangeException(nameof(Index));
                return new Paragraph(new Range(doc, Index - 1, Index));
            }
        }

        /// <summary>
        /// The Range argument is ignored here, so the empty paragraph always goes at the end of the
        /// document; Word adds it before the given range.
        /// </summary>
        public Paragraph Add(ref object Range)
        {
            doc.Lines.Add(string.Empty);
            return this[Count];
        }
    }

    public class Paragraph
    {
        internal Paragraph(Range range) { Range = range; }

        public Range Range { get; }
    }

    /// <summary>The paragraphs from Start up to End; its text ends each one with "\r".</summary>
    public class Range
    {
        private readonly Document doc;
        private readonly int start;
        private readonly int end;

        internal Range(Document doc, int start, int end)
        {
            this.doc = doc;
            this.start = start;
            this.end = end;
        }

        public string Text
        {
            get
            {
                var text = new System.Text.StringBuilder();
                for (int i = start; i < end && i < doc.Lines.Count; i++)
                    text.Append(doc.Lines[i]).Append('\r');
                return text.ToString();
            }
            set
            {
                // A line break starts a new paragraph; the break that ends the text adds none.
                string text = (value ?? string.Empty).Replace("\r\n", "\r").Replace('\n', '\r');
                if (text.EndsWith("\r"))
                    text = text.Substring(0, text.Length - 1);
                doc.Lines.RemoveRange(start, Math.Min(end, doc.Lines.Count) - start);
                doc.Lines.InsertRange(start, text.Split('\r'));
            }
        }
    }

    /// <summary>HomeKey and EndKey move to the start and the end of the document (wdStory).</summary>
    public class Selection
    {
        private readonly Application app;
        private int start;
        private int end;

        internal Selection(Application app) { this.app = app; }

        /// <summary>
        /// Unit is ignored and 0 is always returned in this stub; Word moves by the given unit and
        /// returns how many characters the selection moved.
        /// </summary>
        public int HomeKey(ref object Unit, ref object Extend)
        {
            start = 0;
            if ((WdMovementType)Extend == WdMovementType.wdMove)
                end = 0;
            return 0;
        }

        public int EndKey(ref object Unit, ref object Extend)
        {
            end = app.ActiveDocument.Lines.Count;
            if ((WdMovementType)Extend == WdMovementType.wdMove)
                start = end;
            return 0;
        }

        public Range Range => new Range(app.ActiveDocument, start, end);
    }
}
