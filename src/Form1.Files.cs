/*
 * Exports the working word list to a Word .doc or a .txt file, and loads or checks Word
 * dictionaries whose lines hold a word, sDelimiter1 and a translation. The Word routines share the
 * wordapp, worddocument and wordparagraph fields. iOpenClearWord fills them with a new hidden Word
 * instance and document, text goes into the first paragraph, and iSaveWord then saves if asked and
 * always quits that instance. Exports read either the parallel arrays vsrgString1/vsrgString2
 * (edited by the two merge buttons) or slSortedList, depending on fYesCompares and fEnd. Loading
 * fills those arrays or workDict, and several buttons first kill running Word or Excel processes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Office.Interop.Word;

namespace MasterDictionaries
{
    public partial class Form1 : Form
    {
        #region Buttons
        /// <summary>
        /// вариант 1 Перенести ...  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void button4_Click(object sender, EventArgs e)
        {
            // Merges the current pair into richTextBox1. The richTextBox1 text is trimmed and
            // joined to richTextBox3 with sDelimiter2 and a space. For example "a " and "b" become
            // "a" + sDelimiter2 + " b". An empty richTextBox1 simply takes richTextBox3's text.
            s = richTextBox1.Text;
            if (!string.IsNullOrEmpty(s))
            {
                richTextBox1.Text = s.Trim() + sDelimiter2 + " " + richTextBox3.Text;
            }
            else
            {
                richTextBox1.Text = richTextBox3.Text;
            }
            // Blanking both array slots at viI removes this pair from later exports, because the
            // array loops in button10_Click and iSaveTxt skip any index whose vsrgString1 entry is
            // empty.
            vsrgString1[viI] = "";
            vsrgString2[viI] = "";
            richTextBox3.Text = "";
            s1 = "";
            // All four choice buttons are disabled, so one merge happens per pair, and focus moves
            // to button8 for the next step.
            richTextBox3.Enabled = false;

            button2.Enabled = false;
            button3.Enabled = false;
            button4.Enabled = false;
            button5.Enabled = false;
            button8.Focus();
        }

        /// <summary>
        /// вариант 2 -- перенести ...  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void button5_Click(object sender, EventArgs e)
        {
            // Mirror of button4_Click. The text goes the other way, into richTextBox3, and the
            // slot at viJ is blanked instead of viI.
            s = richTextBox3.Text;
            if (!string.IsNullOrEmpty(s))
            {
                richTextBox3.Text = s.Trim() + sDelimiter2 + " " + richTextBox1.Text;
            }
            else
            {
                richTextBox3.Text = richTextBox1.Text;
            }
            vsrgString1[viJ] = "";
            vsrgString2[viJ] = "";
            richTextBox1.Text = "";
            s = "";
            richTextBox1.Enabled = false;

            button2.Enabled = false;
            button3.Enabled = false;
            button4.Enabled = false;
            button5.Enabled = false;
            button8.Focus();
        }

        /// <summary>
        /// сохранить словарь
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void button10_Click(object sender, EventArgs e)
        {
            // Before exporting, every running Word and Excel process is killed and timer1 and
            // fNext are stopped, so no timer-driven work runs while Word is being driven.
            vKillWord();
            vKillExcel();
            fNext = false;
            timer1.Enabled = false;
            //--
            progressBar1.Value = 0;
            label1.ForeColor = Color.Green;
            string sFileNameSave = string.Empty;
            int viG;

            #region формат doc

            // Only checkBox1 leads to the Word path below. Otherwise the txt region runs and the
            // method always returns at its end, so the doc region is never reached.
            if (checkBox1.Checked)
            {
                // sFileNameSave is still empty here, so the result is sFileSave followed by \.doc.
                // In the doc path the name picked in the save dialog replaces it before anything
                // is written.
                sFileNameSave = sFileSave + @"\" + sFileNameSave + ".doc";
                sFileSaveHide = sFileNameSave;
            }
            else
            {
                #region txt

                // If neither checkBox2 nor checkBox3 is checked (the handlers let the user uncheck
                // all three), nothing is written and control falls through to the "choose
                // dictionary" button at the end of this branch.
                if (checkBox2.Checked || checkBox3.Checked)
                {
                    sFileNameSave = sFileSave + @"\" + sFileNameSave + ".txt";
                    sFileSaveHide = sFileNameSave;
                    // iSaveTxt returns 0 when saved, 1 when the user declined to continue unsaved,
                    // and 2 when the user continued unsaved. Only 1 and 2 get their own UI state
                    // here. 0 falls through to the code after the region.
                    viG = iSaveTxt(sFileNameSave);
                    if (viG > 0)
                    {
                        if (viG == 1)
                        {
                            label1.Visible = true;
                            label1.Enabled = true;
                            button1.Visible = false;
                            return;
                        }
                        if (viG == 2)
                        {
                            label1.ForeColor = Color.Green;
                            label1.Text = "Выберите словарь для проверки ";
                            button1.Visible = true;
                            button1.Enabled = true;
                            return;
                        }
                    }
                }
                #endregion txt
                // Reached after a successful txt save or when no format box is checked. In both
                // cases button1 is offered for choosing the next dictionary to check.
                button1.Text = "Выбрать словарь для проверки";
                button1.Visible = true;
                return;
            }
            #endregion формат doc

            #region doc

            object missing = Type.Missing;
            object originalFormat = WdOriginalFormat.wdOriginalDocumentFormat;
            object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
            // A new blank Word document with a first paragraph is created in the shared fields. On
            // failure the error text is already in the form caption, so the method just returns.
            viG = iOpenClearWord(0, "");
            if (viG == 1) { return; }
            // When comparing has happened or has not ended, the export takes its pairs from the
            // parallel arrays in index order. Otherwise it takes them from slSortedList, ordered
            // by key.
            if (fYesCompares || !fEnd)
            {
                try
                {
                    progressBar1.Value = 0;
                    progressBar1.Maximum = vsrgString1.Length;
                    StringBuilder sbText = new StringBuilder();
                    // Empty slots still advance the progress bar, so Value ends at exactly
                    // Maximum, which equals the array length.
                    for (int i = 0; i < vsrgString1.Length; i++)
                    {
                        s = vsrgString1[i];
                        if (!string.IsNullOrEmpty(s))
                        {
                            s = s.Trim();
                            s1 = vsrgString2[i];
                            if (!string.IsNullOrEmpty(s1))
                            {
                                s1 = s1.Trim();
                            }
                            // This export always separates word and translation with a literal ";"
                            // instead of sDelimiter1. For example the pair " cat " and "кошка " is
                            // written as "cat;кошка" followed by CR LF. A null translation leaves
                            // just "cat;".
                            sbText.Append(s + ";" + s1 + "\r\n");
                        }
                        else
                        {
                            progressBar1.Value++;
                            continue;
                        }
                        progressBar1.Value++;
                    }
                    // The whole text is written with one Range.Text assignment. Inserting the
                    // lines one by one through Word interop would be far slower.
                    wordparagraph.Range.Text = sbText.ToString();
                    progressBar1.Value = progressBar1.Maximum;
                }
                catch (Exception)
                {
                    label1.ForeColor = Color.Red;
                    label1.Text = "Ошибка при формировании словаря!!";
                    // On failure the hidden Word instance is closed without saving, so no orphan
                    // WINWORD process keeps the unsaved document.
                    wordapp.Quit(ref saveChanges, ref originalFormat, ref missing);
                    return;
                }
            }
            else
            {
                #region сортировка по английскому слову 

                // The SortedList copy orders the output by key and leaves out empty keys.
                SortedList slSorted = new SortedList();
                StringBuilder sbText = new StringBuilder();
                foreach (DictionaryEntry entry in slSortedList)
                {
                    s = entry.Key.ToString();
                    if (!string.IsNullOrEmpty(s))
                    {
                        // Keys are trimmed when written, not here, so "cat" and "cat " stay two
                        // keys and both lines are saved.
                        slSorted.Add(s, entry.Value.ToString());
                    }
                }
                if (slSorted != null)
                {
                    progressBar1.Value = 0;
                    progressBar1.Maximum = slSorted.Count;
                    foreach (DictionaryEntry entry1 in slSorted)
                    {
                        try
                        {
                            // Keys are trimmed only at this point, but values are written as
                            // stored. If a value's ToString fails, the entry is skipped and the
                            // progress bar still advances.
                            sbText.Append(entry1.Key.ToString().Trim() + ";" + entry1.Value.ToString() + "\r\n");
                            progressBar1.Value++;
                        }
                        catch (System.Exception)
                        {
                            progressBar1.Value++;
                            continue;
                        }
                    }
                    // A second paragraph is added and paragraph 1 (Word collections start at 1) is
                    // fetched again before the text is assigned, the same way vSaveDicWord does
                    // it.
                    this.worddocument.Paragraphs.Add(ref missing);
                    this.wordparagraphs = this.worddocument.Paragraphs;
                    this.wordparagraph = wordparagraphs[1];
                    //-- заполняем--
                    wordparagraph.Range.Text = sbText.ToString();
                }
                #endregion сортировка по английскому слову
            }
            timer1.Enabled = false;
            progressBar1.Value = progressBar1.Maximum;
            //--
            saveFileDialog1.InitialDirectory = sDirSave;
            saveFileDialog1.Filter = "Word файлы (*.doc)|*.doc";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sFileNameSave = saveFileDialog1.FileName;
                // sDirSave is updated from the chosen file, so the next save dialog opens in the
                // same folder.
                sDirSave = Path.GetDirectoryName(sFileNameSave);
                sFileSaveHide = sFileNameSave;
                iRegistry(1);
            }
            else
            {
                // Word is quit without saving; saving again builds the document anew. The default
                // button is "No", so pressing Enter keeps the form as it is and the data stays
                // unsaved but available.
                iSaveWord(0, "");
                string s = "Вы не сохранили данные словаря, продолжить без сохранения?";
                if (System.Windows.Forms.MessageBox.Show(s, "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    vOutput();
                    label1.Text = "Выберите словарь для проверки ";
                    return;
                }
            }
            // SaveAs runs only now, after the dialog, and Word is quit either way. If it fails,
            // iSaveWord has already set the red error label, and that label stays.
            viG = iSaveWord(1, sFileNameSave);
            if (viG == 1) { return; }

            #endregion doc
            #region Output message

            // Success: the label reports the file name, and vOutput resets the form to its state
            // for choosing and checking a dictionary.
            label1.ForeColor = Color.Green;
            label1.Text = "Вновь сформированный словарь сохранен под именем " + sFileNameSave;
            vOutput();

            label7.Visible = true;
            label7.Text = "При выборе словаря в виде TXT файла - задайте кодировку -->";
            button1.Text = "Выбрать словарь для проверки";
            button1.Visible = true;
            button1.Enabled = true;

            #endregion
        }
        #endregion Buttons

        #region Функции для работы с Блокнотом, words
        /// <summary>
        /// Инициализация документа Word - Открытие документа либо словаря
        /// </summary>
        /// <param name="viGde">0 -Открыть пустой файл, 1 -открыть словарь</param>
        /// <param name="sFileName">Файл словаря или имя нового файла</param>
        private int iOpenClearWord(int viGde, string sFileName)
        {
            // Each call starts a separate hidden Word Application and overwrites wordapp,
            // worddocument and wordparagraph. Callers must pair it with iSaveWord, which quits
            // that instance. Otherwise the earlier instance is never quit by this code.
            try
            {
                this.wordapp = new Microsoft.Office.Interop.Word.Application();
                wordapp.Visible = false;
                object missing = Type.Missing;
                object newTemplate = false;
                object documentType = WdNewDocumentType.wdNewBlankDocument;
                object fileName = sFileName;
                object confirmConversions = true;
                object readOnly = false;
                object addToRecentFiles = true;
                object revert = false;
                object visible = true;
                object noEncodingDialog = false;

                // 0 creates a blank document. Any other value opens sFileName for editing and
                // adds it to the recent files list. Open's argument order is fixed by the Word
                // object model, so the ref objects must stay in this sequence.
                if (viGde == 0)
                {
                    this.worddocument = this.wordapp.Documents.Add(ref missing, ref newTemplate, ref documentType, ref visible);
                    this.wordparagraphs = this.worddocument.Paragraphs;
                    this.worddocument.Paragraphs.Add(ref missing);
                    this.wordparagraphs = this.worddocument.Paragraphs;
                    // Word's Paragraphs collection is 1-based, so index 1 is the first paragraph,
                    // which is where callers assign the dictionary text.
                    this.wordparagraph = wordparagraphs[1];
                }
                else
                {
                    this.worddocument = wordapp.Documents.Open(ref fileName, ref confirmConversions, ref readOnly, ref addToRecentFiles, ref missing, ref missing,
                    ref revert, ref missing, ref missing, ref missing, ref missing, ref visible, ref missing, ref missing, ref noEncodingDialog, ref missing);
                }
            }
            catch (System.Exception e)
            {
                // The exception message goes to the form's title bar, and 1 tells the caller to
                // stop before touching worddocument.
                this.Text = e.Message;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Сохранение объекта doc
        /// </summary>
        /// <param name="viGde"> 0 -Не сохнарять файл, 1 -сохранять файл</param>
        /// <param name="sFileName">имя сохраняемого файла Word</param>
        private int iSaveWord(int viGde, string sFileName)
        {
            // Only viGde 1 writes the file, in the binary wdFormatDocument (.doc) format, without
            // passwords and without adding it to Word's recent files. Any other value just closes
            // Word and discards the document.
            object filename = sFileName;
            object saveFormat = WdSaveFormat.wdFormatDocument;
            object lockComments = false;
            object password = "";
            object addToRecentFiles = false;
            object writePassword = "";
            object readOnlyRecommended = false;

            object embedFonts = false;
            object saveNativePictureFormat = false;
            object saveFormsData = false;
            object saveAsAOCELetter = Type.Missing;
            object encoding = Type.Missing;
            object insertLineBreaks = Type.Missing;
            object allowSubstitutions = Type.Missing;
            object lineEnding = Type.Missing;
            object addBiDiMarks = Type.Missing;

            // Quit is given wdDoNotSaveChanges, so closing never prompts the hidden Word instance
            // to save. That prompt would block the call.
            object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
            object originalFormat = WdOriginalFormat.wdOriginalDocumentFormat;
            object missing = Type.Missing;

            try
            {
                if (viGde == 1)
                {
                    this.worddocument.SaveAs(ref filename, ref saveFormat, ref lockComments,
                    ref password, ref addToRecentFiles, ref writePassword,
                    ref readOnlyRecommended, ref embedFonts, ref saveNativePictureFormat,
                    ref saveFormsData, ref saveAsAOCELetter, ref encoding, ref insertLineBreaks,
                    ref allowSubstitutions, ref lineEnding, ref addBiDiMarks);
                }
                // Quit always runs after an optional SaveAs, so after this method wordapp no
                // longer refers to a running document and iOpenClearWord must be called again
                // before any further Word work.
                this.wordapp.Quit(ref saveChanges, ref originalFormat, ref missing);

            }
            catch (System.Exception)
            {
                label1.ForeColor = Color.Red;
                label1.Text = "Ошибка при сохранении словаря!!";
                wordapp.Quit(ref saveChanges, ref originalFormat, ref missing);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Сохранение словаря txt
        /// </summary>
        /// <param name="sFileNameSave">путь и имя сохраняемого файла txt</param>
        private int iSaveTxt(string sFileNameSave)
        {
            // Builds the same text as the doc export in button10_Click. Unlike that export, the
            // sorted branch here keeps empty keys and does not trim keys. It then asks for a
            // target file and writes it in the encoding chosen by checkBox2.
            StringBuilder sbText = new StringBuilder();
            int i;
            // Same choice of source as in button10_Click: the edited arrays in index order, or
            // slSortedList in key order.
            if (fYesCompares || !fEnd)
            {
                try
                {
                    progressBar1.Value = 0;
                    progressBar1.Maximum = vsrgString1.Length;
                    for (i = 0; i < vsrgString1.Length; i++)
                    {
                        s = vsrgString1[i];
                        if (!string.IsNullOrEmpty(s))
                        {
                            s = s.Trim();
                            s1 = vsrgString2[i];
                            if (!string.IsNullOrEmpty(s1))
                            {
                                s1 = s1.Trim();
                            }
                            sbText.Append(s + ";" + s1 + "\r\n");
                        }
                        else
                        {
                            progressBar1.Value++;
                            continue;
                        }
                        progressBar1.Value++;
                    }
                    progressBar1.Value = progressBar1.Maximum;
                }
                catch (Exception)
                {
                    label1.ForeColor = Color.Red;
                    label1.Text = "Ошибка при формировании словаря!!";
                    return 1;
                }
            }
            else
            {
                // slSortedList is already keyed uniquely, so copying it into a new SortedList
                // cannot add a duplicate key.
                SortedList slSorted = new SortedList();
                foreach (DictionaryEntry entry in slSortedList)
                {
                    s = entry.Key.ToString();
                    slSorted.Add(s, entry.Value.ToString());
                }
                if (slSorted != null)
                {
                    progressBar1.Value = 0;
                    progressBar1.Maximum = slSorted.Count;
                    foreach (DictionaryEntry entry1 in slSorted)
                    {
                        try
                        {
                            sbText.Append(entry1.Key.ToString() + ";" + entry1.Value.ToString() + "\r\n");
                            progressBar1.Value++;
                        }
                        catch (System.Exception)
                        {
                            progressBar1.Value++;
                            continue;
                        }
                    }
                }
            }
            //--
            saveFileDialog1.InitialDirectory = sDirSave;
            saveFileDialog1.Filter = "txt файлы (*.txt)|*.txt";

            #region save txt
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sFileNameSave = saveFileDialog1.FileName;
                sDirSave = Path.GetDirectoryName(sFileNameSave);
                iRegistry(1);
                // The text passes through a StringWriter, and tw.Write(sw) writes sw.ToString(),
                // which is the full dictionary text.
                using (StringWriter sw = new StringWriter())
                {
                    sw.Write(sbText);
                    // checkBox2 selects Encoding.Unicode, which is UTF-16 little-endian, and
                    // StreamWriter writes its byte order mark. The false argument overwrites an
                    // existing file instead of appending.
                    if (checkBox2.Checked)
                    {
                        using (TextWriter tw = new StreamWriter(sFileNameSave, false, System.Text.Encoding.Unicode))
                        {
                            tw.Write(sw);
                            label1.ForeColor = Color.Green;
                            label1.Text = "Вновь сформированный словарь сохранен под именем " + sFileNameSave;
                            sFileSaveHide = sFileNameSave;
                            vOutput();
                            return 0;
                        }
                    }
                    // Without checkBox2 (in practice checkBox3) the platform's Encoding.Default is
                    // used, so the bytes depend on the system's default encoding.
                    using (TextWriter tw = new StreamWriter(sFileNameSave, false, System.Text.Encoding.Default))
                    {
                        tw.Write(sw);
                        label1.ForeColor = Color.Green;
                        label1.Text = "Вновь сформированный словарь сохранен под именем " + sFileNameSave;
                        sFileSaveHide = sFileNameSave;
                        vOutput();
                        return 0;
                    }
                }
            }
            #endregion save txt
            else
            {
                // The default button is "No", so pressing Enter keeps the user on the form without
                // saving.
                string s = "Вы не сохранили данные словаря, продолжить без сохранения?";
                if (System.Windows.Forms.MessageBox.Show(s, "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // Return 1 hides button1 so the user stays on saving. Return 2 below resets
                    // the form through vOutput and lets the user move on without a file.
                    button1.Visible = false;
                    return 1;
                }
                else
                {
                    vOutput();
                    return 2;
                }
            }
        }
        /// <summary>
        /// вывод параметров при необходимости, вывод для пользователя
        /// </summary>
        void vOutput()
        {
            // Resets the form after an export: the save button is hidden, the three format boxes
            // come back with txt/default encoding selected, and button1 is offered for choosing
            // the next dictionary.
            vHide(false);
            //--
            button10.Visible = false;
            button10.Enabled = false;
            //--- checkBoxы
            this.checkBox1.Visible = true;
            this.checkBox2.Visible = true;
            this.checkBox3.Visible = true;
            // Setting checkBox3 and then calling its handler directly clears checkBox1 and
            // checkBox2 here, so the next export goes to txt with the default encoding.
            this.checkBox3.Checked = true;
            checkBox3_CheckedChanged(null, null);

            label7.Visible = true;
            label7.Text = "При выборе словаря в виде TXT файла - задайте кодировку -->";
            button1.Text = "Выбрать словарь для проверки";
            button1.Visible = true;
            button1.Enabled = true;
            progressBar1.Value = 0;
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Excel processes are killed before the check. The second name is tried only when the
            // first lookup finds nothing.
            System.Diagnostics.Process[] MyProc = System.Diagnostics.Process.GetProcessesByName("Excel");
            if (MyProc.Length > 0)
            {
                for (int i = 0; i < MyProc.Length; i++)
                {
                    MyProc[i].Kill();
                }
            }
            else
            {
                MyProc = System.Diagnostics.Process.GetProcessesByName("EXCEL.EXE");
                if (MyProc.Length > 0)
                {
                    for (int i = 0; i < MyProc.Length; i++)
                    {
                        MyProc[i].Kill();
                    }
                }
            }
            // The method only raises fProc1 and enables timer1 when sFileNameAll exists, and opens
            // no file itself. A missing path shows the red hint instead.
            if (File.Exists(sFileNameAll))
            {
                fProc1 = true;
                timer1.Enabled = true;
            }
            else
            {
                label1.ForeColor = Color.Red;
                label1.Text = "Словарь " + sFileNameAll + " отсутствует! Возможно Вы его пока не выбирали в данном цикле работы!";
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process[] MyProc = System.Diagnostics.Process.GetProcessesByName("Excel");
            if (MyProc.Length > 0)
            {
                for (int i = 0; i < MyProc.Length; i++)
                {
                    MyProc[i].Kill();
                }
            }
            else
            {
                MyProc = System.Diagnostics.Process.GetProcessesByName("EXCEL.EXE");
                if (MyProc.Length > 0)
                {
                    for (int i = 0; i < MyProc.Length; i++)
                    {
                        MyProc[i].Kill();
                    }
                }
            }
            // Same as toolStripButton2_Click, but it checks sFileSaveHide, the last file saved by
            // this form, and raises fProc2.
            if (File.Exists(sFileSaveHide))
            {
                fProc2 = true;
                timer1.Enabled = true;
            }
            else
            {
                label1.ForeColor = Color.Red;
                label1.Text = "Сформированный словарь " + sFileSaveHide + " отсутствует! Возможно Вы его не сохраняли в данном цикле работы!";
            }
        }

        /// <summary>
        /// Each format box clears the other two only when it becomes checked. Unchecking one leaves
        /// none selected, and button10_Click then saves nothing.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                checkBox3.Checked = false;
                checkBox1.Checked = false;
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                checkBox2.Checked = false;
                checkBox1.Checked = false;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                checkBox2.Checked = false;
                checkBox3.Checked = false;
            }
        }

        /// <summary>
        /// убить word
        /// </summary>
        void vKillWord()
        {
            // Kills every running Word process, including Word windows the user opened
            // independently, so that Documents.Open does not meet a file locked by an earlier
            // hidden instance. The .EXE name is tried only when the plain name finds none.
            System.Diagnostics.Process[] MyProc = System.Diagnostics.Process.GetProcessesByName("WINWORD");
            if (MyProc.Length > 0)
            {
                for (int i = 0; i < MyProc.Length; i++)
                {
                    MyProc[i].Kill();
                }
            }
            else
            {
                MyProc = System.Diagnostics.Process.GetProcessesByName("WINWORD.EXE");
                if (MyProc.Length > 0)
                {
                    for (int i = 0; i < MyProc.Length; i++)
                    {
                        MyProc[i].Kill();
                    }
                }
            }
        }
        /// <summary>
        /// убить excel
        /// </summary>
        void vKillExcel()
        {
            // Failures while killing, such as a process that already exited, are ignored, so the
            // export that calls this still continues.
            try
            {
                System.Diagnostics.Process[] MyProc = System.Diagnostics.Process.GetProcessesByName("Excel");
                if (MyProc.Length > 0)
                {
                    for (int i = 0; i < MyProc.Length; i++)
                    {
                        MyProc[i].Kill();
                    }
                }
                else
                {
                    MyProc = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                    if (MyProc.Length > 0)
                    {
                        for (int i = 0; i < MyProc.Length; i++)
                        {
                            MyProc[i].Kill();
                        }
                    }
                }
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// проверка вордовского словаря
        /// </summary>
        void vDicDoc()
        {
            // Checks a Word dictionary. The method reads every paragraph, sorts lines with
            // sDelimiter1 into the parallel arrays and lists lines without it in richTextBox1. It
            // then either starts timer1 for the comparison or asks for a fixed file.
            vKillWord();
            object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
            object originalFormat = WdOriginalFormat.wdOriginalDocumentFormat;
            object missing = Type.Missing;

            wordapp = new Microsoft.Office.Interop.Word.Application();
            wordapp.Visible = false;
            object fileName = sFileNameAll;

            object confirmConversions = true;
            object readOnly = false;
            object addToRecentFiles = true;
            object revert = false;
            object noEncodingDialog = false;
            // Opens the chosen dictionary in a hidden Word instance. Both arrays are sized to the
            // paragraph count, which is an upper bound on the number of well-formed lines.
            worddocument = wordapp.Documents.Open(ref fileName, ref confirmConversions, ref readOnly, ref addToRecentFiles,
                ref missing, ref missing, ref revert, ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref noEncodingDialog, ref missing);
            vsrgString1 = new string[this.worddocument.Paragraphs.Count];
            vsrgString2 = new string[this.worddocument.Paragraphs.Count];
            // HomeKey and EndKey with wdStory select the document text so that all of it can be
            // read in one Range.Text call.
            object unit = WdUnits.wdStory;
            // HomeKey moves the cursor to the start of the story, and EndKey with wdExtend then
            // stretches the selection to the end. Without the first call the selection would start
            // wherever the cursor was.
            object extend = WdMovementType.wdMove;
            this.wordapp.Selection.HomeKey(ref unit, ref extend);
            extend = WdMovementType.wdExtend;
            this.wordapp.Selection.EndKey(ref unit, ref extend);

            StringBuilder sb = new StringBuilder();
            sb.Append(this.wordapp.Selection.Range.Text);
            Regex r = new Regex("\r");
            bool fWellFormed = true;
            try
            {
                // Regex.Split with a count returns at most that many pieces, and the last piece
                // holds any remaining text, including trailing carriage returns that Trim later
                // removes.
                string[] sLines = r.Split(sb.ToString(), this.worddocument.Paragraphs.Count);
                // When the piece count differs from the paragraph count nothing is parsed,
                // fWellFormed stays true, and timer1 is started with arrays that hold only nulls.
                if (sLines.Length == this.worddocument.Paragraphs.Count)
                {
                    // viI is the next free slot in the arrays, so valid pairs are packed at the
                    // front and empty or malformed lines leave nulls only at the tail.
                    viI = 0;
                    progressBar1.Value = 0;
                    progressBar1.Maximum = sLines.Length;
                    for (int i = 0; i < sLines.Length; i++)
                    {
                        s1 = sLines[i];
                        if (!string.IsNullOrEmpty(s1))
                        {
                            s1 = s1.Trim();
                            if (!string.IsNullOrEmpty(s1))
                            {
                                // Lines without sDelimiter1 are listed in richTextBox1 for the
                                // user to fix. Clearing fWellFormed marks the whole dictionary as
                                // malformed.
                                if (!s1.Contains(sDelimiter1))
                                {
                                    richTextBox1.Visible = true;
                                    richTextBox1.Enabled = true;
                                    richTextBox1.Text += s1 + "\r\n";
                                    fWellFormed = false;
                                }
                                else
                                {
                                    // The split is at the first sDelimiter1, so later occurrences
                                    // stay in the translation. If sDelimiter1 were ";", "a;b;c"
                                    // would give key "a" and translation "b;c".
                                    int pos = s1.IndexOf(sDelimiter1);
                                    s = s1.Substring(0, pos);
                                    // The translation starts at pos + 1, so this assumes
                                    // sDelimiter1 is one character long.
                                    s1 = s1.Substring(pos + 1, s1.Length - pos - 1);
                                    vsrgString1[viI] = s;
                                    vsrgString2[viI] = s1;
                                    viI++;
                                    progressBar1.Value = viI;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Paragraphs.Count is read before Quit below, because worddocument cannot be used once
            // its Word instance is gone. The count includes empty and malformed paragraphs.
            label1.ForeColor = Color.Green;
            label1.Text = "Выполняется проверка словаря : " + sFileNameAll +
                " Слов в словаре: " + Convert.ToString(this.worddocument.Paragraphs.Count) + ".";
            this.wordapp.Quit(ref saveChanges, ref originalFormat, ref missing); //закрываем приложение.
            // With malformed lines button1 stays, as after vDicText, to choose the fixed file.
            button1.Enabled = !fWellFormed;
            button1.Visible = !fWellFormed;
            // Comparison state is reset for the newly loaded arrays: fYesCompares is cleared,
            // slSortedList is emptied and both cursors viI and viJ go back to 0.
            fYesCompares = false;
            slSortedList = new SortedList();
            viI = 0;
            viJ = 0;
            // timer1 runs only for a fully well-formed file. Any malformed line stops the check
            // until button1 loads a corrected file.
            if (fWellFormed)
            {
                timer1.Enabled = true;
            }
            progressBar1.Value = 0;
            fNext = true;
            if (!fWellFormed)
            {
                label1.ForeColor = Color.Red;
                label1.Text = "В словаре есть неправильно оформленные строки. См. список. Исправьте и повторите!";
            }
        }


        /// <summary>
        /// Собственно процесс записи словаря
        /// </summary>
        private int iStartSaveDic()
        {
            // Copies workDict into a SortedList, so the saved dictionary is ordered by key, and
            // builds MyStringBuilder with one "key + sDelimiter1 + translation" line per entry.
            // That format is the one vDicDoc and vLoadDicWord parse.
            slSortedList = new SortedList();
            foreach (DictionaryEntry hashtableEntry in workDict.HashTable)
            {
                s = (string)hashtableEntry.Key;
                s1 = (string)hashtableEntry.Value;
                slSortedList.Add(s, s1);
            }
            MyStringBuilder = null;

            if (slSortedList.Count != 0)
            {
                MyStringBuilder = new StringBuilder();
                foreach (DictionaryEntry entry in slSortedList)
                {
                    try
                    {
                        // Entries whose Key or Value ToString throws are skipped, so the file can
                        // hold fewer lines than workDict.Count, which the labels report.
                        MyStringBuilder.Append(entry.Key.ToString() + sDelimiter1 + entry.Value.ToString() + "\r\n");
                    }
                    catch (System.Exception)
                    {
                        continue;
                    }
                }
            }
            else
            {
                // For an empty dictionary MyStringBuilder stays null and 1 is returned, so callers
                // must stop before reading it.
                s = "В словаре нет слов - сохранять пока нечего!\n";
                System.Windows.Forms.MessageBox.Show(s, "OK!", MessageBoxButtons.OK);
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// сохранить созданный словарь doc
        /// </summary>
        void vSaveDicWord()
        {
            // Builds the text first, then opens a blank hidden document, fills it, asks for a
            // name, and only then calls SaveAs. Cancel closes Word with the document discarded.
            vKillWord();
            if (iStartSaveDic() == 1)
            {
                return;
            }

            int viRet = iOpenClearWord(0, "");
            if (viRet == 1) { return; }
            object missing = Type.Missing;
            // Adds a paragraph and fetches paragraph 1 again before assigning the whole text in
            // one Range.Text call, as button10_Click does.
            this.worddocument.Paragraphs.Add(ref missing);
            this.wordparagraphs = this.worddocument.Paragraphs;
            this.wordparagraph = wordparagraphs[1];
            this.wordparagraph.Range.Text = MyStringBuilder.ToString();
            //--
            saveFileDialog1.InitialDirectory = sDirSave;
            saveFileDialog1.Filter = "Word файлы (*.doc)|*.doc";
            string sFileNameSave = string.Empty;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sFileNameSave = saveFileDialog1.FileName;
                sDirSave = Path.GetDirectoryName(sFileNameSave);
                sFileSaveHide = sFileNameSave;
                iRegistry(1);
                if (workDict != null)
                {
                    // label8 reports the name and workDict.Count here, before iSaveWord has
                    // actually written the file.
                    label8.Text = "Сохранен словарь: " + sFileNameSave + " объемом " + Convert.ToString(workDict.Count) + " записей!";
                }
            }
            else
            {
                iSaveWord(0, "");
                s = "Вы не сохранили данные словаря!!";
                System.Windows.Forms.MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // If SaveAs fails, iSaveWord shows the red label and returns 1, and the success
            // message box is skipped.
            int viReturn = iSaveWord(1, sFileNameSave);
            if (viReturn == 1) { return; }

            s = "Отредактированный словарь сохранен под именем " + sFileNameSave;
            System.Windows.Forms.MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// сохранить созданный словарь txt
        /// </summary>
        void vSaveDicTxt()
        {
            // Same text as vSaveDicWord, but written as plain text without starting Word.
            // Cancelling the dialog leaves no file and shows no message.
            if (iStartSaveDic() == 1)
            {
                return;
            }
            //--
            saveFileDialog1.InitialDirectory = sDirSave;
            saveFileDialog1.Filter = "txt файлы (*.txt)|*.txt";

            #region save txt
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sFileNameSave = saveFileDialog1.FileName;
                sDirSave = Path.GetDirectoryName(sFileNameSave);
                iRegistry(1);
                using (StringWriter sw = new StringWriter())
                {
                    sw.Write(MyStringBuilder);
                    System.Text.Encoding encoding = null;

                    // checkBox6 selects UTF-16 (Encoding.Unicode with a byte order mark).
                    // Otherwise the platform's Encoding.Default is used. The existing file is
                    // overwritten because append is false.
                    if (checkBox6.Checked)
                    { encoding = System.Text.Encoding.Unicode; }
                    else
                    { encoding = System.Text.Encoding.Default; }
                    using (TextWriter tw = new StreamWriter(sFileNameSave, false, encoding))
                    {
                        // TextWriter.Write(object) writes sw.ToString(), that is the
                        // MyStringBuilder text collected above.
                        tw.Write(sw);
                        sFileSaveHide = sFileNameSave;
                        if (workDict != null)
                        {
                            label8.Text = "Сохранен словарь: " + sFileNameSave + " объемом " + Convert.ToString(workDict.Count) + " записей!";
                        }
                    }
                }
            }
            #endregion save txt
        }

        /// <summary>
        /// загрузка словаря Word
        /// </summary>
        /// <param name="viType">0 - добавление к ранее загруженному 1--первоначальная загрузка</param>
        void vLoadDicWord(int viType)
        {
            // viDemo counts only accepted lines, so the demo limit below applies per load call,
            // not to the dictionary's total size.
            viDemo = 0;
            s = string.Empty;
            string sLine = string.Empty;
            string[] sLines = null;
            //--
            openFileDialog1.Filter = "Word файлы (*.doc)|*.doc";
            openFileDialog1.InitialDirectory = sDirStartDoc;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen file becomes both sFileNameAll and sFileNameDoc, and its folder
                // becomes the starting folder of the next open dialog.
                sFileNameAll = openFileDialog1.FileName;
                sFileNameDoc = sFileNameAll;
                sDirStartDoc = Path.GetDirectoryName(sFileNameDoc);
                iRegistry(8);
            }
            else
            {
                // Cancel resets button56's caption and loads nothing, and workDict stays unchanged
                // even when viType is 1.
                button56.Text = "Загрузить проверенный словарь для редактирования";
                return;
            }
            #region Загрузка слов в словарь
            StringBuilder sb = new StringBuilder();
            vKillWord();
            int viRet = iOpenClearWord(1, sFileNameAll);
            if (viRet == 1) { return; }
            // viType 1 replaces workDict with an empty dictionary before parsing. viType 0 merges
            // the file's lines into the one already loaded.
            if (viType == 1)
            {
                workDict = new Dictionary();
            }

            // The wait estimate is one second per thousand paragraphs with integer division. For
            // example 12 500 paragraphs give 12. viI is reused for this and reset to 0 before
            // parsing.
            if (this.worddocument.Paragraphs.Count > 5000)
            {
                viI = this.worddocument.Paragraphs.Count / 1000;
                s = "Наберитесь терпения, пока словарь будет загружен! 50 000 записей - 50секунд.\n";
                s = s + "Ориентировачное время загрузки - " + Convert.ToString(viI) + "сек.\n";
                s = s + "Сравните текстовые файлы такого объема загружаются ~ 1-2 секунды!!";
                System.Windows.Forms.MessageBox.Show(s, "OK!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Selects the whole story so the text can be read with a single Range.Text call, as in
            // vDicDoc.
            object unit = WdUnits.wdStory;
            object extend = WdMovementType.wdMove;
            this.wordapp.Selection.HomeKey(ref unit, ref extend);
            extend = WdMovementType.wdExtend;
            this.wordapp.Selection.EndKey(ref unit, ref extend);

            sb.Append(this.wordapp.Selection.Range.Text);
            Regex r = new Regex("\r");
            bool fReplay = false;
            string sOld = string.Empty;
            try
            {
                // With the count equal to the paragraph count, Split returns at most that many
                // pieces. When the number differs, nothing is added and the load ends as if the
                // file had no lines.
                sLines = r.Split(sb.ToString(), this.worddocument.Paragraphs.Count);
                if (sLines.Length == this.worddocument.Paragraphs.Count)
                {
                    viI = 0;
                    progressBar1.Value = 0;
                    progressBar1.Maximum = sLines.Length;
                    for (int i = 0; i < sLines.Length; i++)
                    {
                        sLine = sLines[i];
                        if (!string.IsNullOrEmpty(sLine))
                        {
                            sLine = sLine.Trim();
                            // Lines without sDelimiter1 are skipped silently here. vDicDoc is the
                            // method that lists them for the user.
                            if (!string.IsNullOrEmpty(sLine) && sLine.Contains(sDelimiter1))
                            {
                                int viDel = sLine.IndexOf(sDelimiter1);
                                s = sLine.Substring(0, viDel);
                                sLine = sLine.Substring(viDel + 1, sLine.Length - viDel - 1);
                                // A duplicate key keeps the longer translation. For example a
                                // stored "кот" (3 characters) is replaced by a later "кошка" (5),
                                // while a later translation of equal or shorter length is ignored.
                                // The key is removed from HashTable first so Add starts without
                                // it.
                                if (workDict.Contains(s))
                                {
                                    sOld = workDict.Translate(s);
                                    if (sOld.Length < sLine.Length)
                                    {
                                        workDict.HashTable.Remove(s);
                                        workDict.Add(s, sLine);
                                    }
                                    // Any repeat sets fReplay, even when the stored translation does
                                    // not change. A warning then replaces the load summary.
                                    fReplay = true;
                                }
                                else
                                {
                                    workDict.Add(s, sLine);
                                }
                                // The check runs after the add, so the line that finds viDemo at
                                // 499 is still stored. 500 lines are accepted, and then the loop
                                // stops. Duplicate keys among them leave fewer than 500 entries.
                                if (fDemo && viDemo > 498)
                                {
                                    s = " Демоверсия допускает работу со словарем не более 500 записей!";
                                    System.Windows.Forms.MessageBox.Show(s, "Ограничение!", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                }
                                viDemo++;
                                viI++;
                                progressBar1.Value = viI;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception during parsing aborts the load. Entries added before it remain in
                // workDict, and Word is closed without saving.
                s = "Ошибка при добавлении слов в рабочий словарь: " + sFileNameAll;
                System.Windows.Forms.MessageBox.Show(s, "Ошибка!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                iSaveWord(0, "");
                return;
            }
            // The source document is only read, so Word is always quit without saving once parsing
            // finishes.
            iSaveWord(0, "");
            if (fReplay)
            {
                s = "Ошибка при добавлении слов в рабочий словарь: " + sFileNameAll;
                s = s + " Словарь содержит \nповторяющиеся слова. Добавлено только слово, имееющее наиболее длинный перевод!";
                s = s + " \nРекомендуется проверить словарь на страничке \"Проверка словарей\"!";
                System.Windows.Forms.MessageBox.Show(s, "Ошибка!", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only a first-time load (viType 1) reports the dictionary size. A merge finishes
            // without a message unless duplicates were found.
            if (viType == 1)
            {
                s = "Загружен словарь объемом " + Convert.ToString(workDict.Count) + "слов.";
                System.Windows.Forms.MessageBox.Show(s, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion Загрузка слов в словарь
            return;
        }
        #endregion Функции для работы с Блокнотом, words
    }
}
