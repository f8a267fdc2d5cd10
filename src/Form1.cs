/*
 * Loads a dictionary file of "headword;translation" lines and checks it for repeated headwords,
 * one entry per timer tick. For each repeated pair, the user can delete or edit one row before the
 * check moves on. vDicText parses the file into two parallel arrays and starts timer1; timer1_Tick
 * calls vCompare, which either moves to the next row or stops the timer and shows the pair, and
 * button2_Click, button3_Click, button8_Click and button9_Click edit the arrays and restart it.
 * The same timer also reports failures from reading the areas table in Form1_Load, opens the
 * AddLogins dialog and opens files when their flags are set. Window size, delimiters,
 * abbreviations, paths and colours are kept in the current user's registry through iRegistry, read
 * at load and written on close. The shared cursor fields viI and viJ, the request flags and the
 * working strings s, s1 and s2 tie these methods together, so the order in which they run matters.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.IO;
using Microsoft.Win32;
using System.Collections;



namespace MasterDictionaries
{
    public partial class Form1 : Form
    {
        // рабочие строки
        string s = string.Empty, s1 = string.Empty, s2 = string.Empty;
        // разделители: слово;перевод, варианты перевода, строка-разделитель результатов поиска
        string sDelimiter1 = ";", sDelimiter2 = ",", sDelimiter3 = "-";
        // сокращения для кнопок редактирования (50 мест через @)
        string sAbr = "сущ.@гл.@прил.@нар.@мест.@числ.@предл.@союз@межд.@разг.";
        /// <summary>
        /// Parallel arrays filled by vDicText: vsrgString1[i] is the lowercased headword before the
        /// first delimiter and vsrgString2[i] is the rest of the same line. An entry set to ""
        /// counts as deleted, and both vCompare and its final pass skip it.
        /// </summary>
        string[] vsrgString1, vsrgString2;
        // названия областей из БД (их показывает и AddLogins)
        internal string[] vsrgAreas;
        /// <summary>
        /// viI is the row vCompare is checking and viJ is the earlier row holding the same
        /// headword; the delete, restore and continue handlers act on these two indexes. viDemo
        /// counts vCompare calls for the demo limit and is reset when a new file is chosen.
        /// viNumRepeat defaults to 30, is shown in textBox54 and is saved by iRegistry(6).
        /// </summary>
        int viI, viJ, viDemo, viNumRepeat = 30, viNumSearchMax;
        /// <summary>
        /// Request flags served by timer1_Tick: fNext asks for the next vCompare step, fProc1 and
        /// fProc2 ask to open sFileNameAll or sFileSaveHide, and fBlockCheck clears fBlock.
        /// fYesCompares records whether the final pass of vCompare still found a repeated headword,
        /// and fEnd is set once that pass has run.
        /// </summary>
        bool fNext, fEnd, fYesCompares, fProc1, fProc2, fSearch, fBlock, fBlockCheck;
        /// <summary>
        /// fSboi00, fSboi01 and fSboi02 are set by Form1_Load when the areas table cannot be read,
        /// when building vsrgAreas fails, or when labelling the radio buttons fails; timer1_Tick
        /// shows the matching message and clears the flag. fAddLogin makes the next tick open the
        /// AddLogins dialog.
        /// </summary>
        bool fSboi00, fSboi01, fSboi02, fAddLogin, fYesChange;
        // демоверсия: не более 500 записей словаря
        readonly bool fDemo = true;
        /// <summary>
        /// Text of the database error, shown by timer1_Tick when fSboi00 is set.
        /// </summary>
        string sError = string.Empty;
        /// <summary>
        /// slSortedList holds every headword accepted so far, keyed by headword with its
        /// translation as value; vDicText and the final pass of vCompare each start it empty.
        /// slSortedListSearch is recreated by button77_Click before each search.
        /// </summary>
        SortedList slSortedList, slSortedListSearch;
        Dictionary workDict;
        // папка программы (там же firma.mdb)
        internal string sCurDir = string.Empty;
        /// <summary>
        /// sFileNameAll is the dictionary chosen in button1_Click; vDicText reads it and
        /// timer1_Tick opens it when fProc1 is set. sFileSaveHide is opened when fProc2 is set.
        /// </summary>
        string sFileNameAll = string.Empty, sFileSave = string.Empty, sFileSaveHide = string.Empty;
        /// <summary>
        /// sDirSave is stored under the registry name "path5"; the Txt and Doc start folders are
        /// stored together with their file names by iRegistry modes 7 and 8.
        /// </summary>
        string sDirSave = string.Empty, sDirStartTxt = string.Empty, sDirStartDoc = string.Empty;
        string sFileNameTxt = string.Empty, sFileNameDoc = string.Empty;
        /// <summary>
        /// Snapshot of the shown pair, taken by vCompare before any edit, so button9_Click can put
        /// the translations and the shown texts back.
        /// </summary>
        string s11Hide, s12Hide, s21Hide, s22Hide;
        /// <summary>
        /// sHideWord holds the trimmed text of rtbTrans for the search started in button77_Click.
        /// </summary>
        string sHideWord = string.Empty, sDictDp = string.Empty;
        StringBuilder MyStringBuilder;
        Microsoft.Office.Interop.Word.Application wordapp;
        Microsoft.Office.Interop.Word.Document worddocument;
        Microsoft.Office.Interop.Word.Paragraphs wordparagraphs;
        Microsoft.Office.Interop.Word.Paragraph wordparagraph;
        // цвета оформления (первый запуск пишет их в реестр)
        Color objBackColorEquals = SystemColors.Control, objBackColorButton = Color.Gainsboro;
        /// <summary>
        /// Each colour is stored in the registry as three integers whose names end in R, G and B,
        /// and is applied to the panels and controls in Form1_Load.
        /// </summary>
        Color objBackColorDict = SystemColors.Control, objBackColorDct = SystemColors.Control;
        Color objBackColorDictButton = Color.Gainsboro, objBackColorDctButton = Color.Gainsboro;
        Color objForeColorLabel = Color.Black, objForeColorDict = Color.Black, objForeColorDct = Color.Black;
        Color objColorText1 = Color.Black, objColorText2 = Color.Navy, objColorText3 = Color.Navy;
        // пользователь сеанса (задает Login)
        internal string SessionRole = string.Empty, SessionLogin = string.Empty;

        /// <summary>
        /// Builds 50 abbreviation text boxes in tableLayoutPanel3, ten per row, and 50 hidden
        /// buttons in flowLayoutPanel1, all tagged 501 to 550 so vSetAbr can match each box and
        /// button to one slot of sAbr.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // 50 полей сокращений (Tag 501-550) на странице настроек и 50 кнопок сокращений
            for (int i = 0; i < 50; i++)
            {
                // The column is i % 10 and the row is i / 10: for i = 23 the box goes to column 3,
                // row 2, with Tag 524.
                tableLayoutPanel3.Controls.Add(new TextBox { Tag = 501 + i, Dock = DockStyle.Fill }, i % 10, i / 10);
                // Buttons start hidden; vSetAbr shows only those that receive a non-empty
                // abbreviation.
                Button button = new Button { Tag = 501 + i, AutoSize = true, Visible = false };
                // All 50 buttons share the button14_Click handler.
                button.Click += new EventHandler(button14_Click);
                flowLayoutPanel1.Controls.Add(button);
            }
        }

        /// <summary>
        /// Reads the file at sFileNameAll in two passes: the first counts lines to size the arrays,
        /// and the second splits each line at the first sDelimiter1. On success it resets the check
        /// state and starts timer1, so timer1_Tick can drive vCompare. Lines without the delimiter
        /// are listed in richTextBox1 and stop the load before any checking starts.
        /// </summary>
        void vDicText()
        {
            Encoding objCod;
            // The encoding comes from the check boxes: checkBox2 selects UTF-16 (Encoding.Unicode)
            // and checkBox3 the system ANSI code page. With neither checked, the method returns
            // without reading.
            if (checkBox2.Checked)
                objCod = Encoding.Unicode;
            else if (checkBox3.Checked)
                objCod = Encoding.Default;
            else
                return;

            using (FileStream fs = new FileStream(sFileNameAll, FileMode.Open, FileAccess.Read))
                using (StreamReader sr = new StreamReader(fs, objCod))
                {
                    viI = 0;
                    // Peek returns -1 at end of file, so this loop counts the lines up to there.
                    while (sr.Peek() > 0)
                    {
                        sr.ReadLine();
                        viI++;
                    }
                }

            // An empty file leaves the arrays, the progress bar and the timer untouched.
            if (viI == 0)
                return;
            vsrgString1 = new string[viI];
            vsrgString2 = new string[viI];

            // Maximum is one above the line count, so setting Value to viI on the last parsed line
            // stays within range.
            progressBar1.Maximum = viI + 1;

            viI = 0;
            using (FileStream fs = new FileStream(sFileNameAll, FileMode.Open, FileAccess.Read))
            {
                // richTextBox1 starts hidden and empty; if it becomes visible below, at least one
                // malformed line was found.
                richTextBox1.Text = "";
                richTextBox1.Visible = false;
                using (StreamReader sr = new StreamReader(fs, objCod))
                {

                    while (sr.Peek() > 0)
                    {
                        s1 = sr.ReadLine();
                        // A line with no sDelimiter1, including an empty line, is appended to
                        // richTextBox1 and makes it visible; reading continues, so every bad line
                        // is listed.
                        if (s1.IndexOf(sDelimiter1) == -1)
                        {
                            richTextBox1.Visible = true;
                            richTextBox1.Enabled = true;
                            richTextBox1.Text = richTextBox1.Text + s1 + "\r\n";
                        }
                        else
                        {
                            // For "Run;to run, go" the delimiter is at index 3, so s = "run" and
                            // s1 = "to run, go"; only the first delimiter splits the line, and any
                            // later ones stay in the translation.
                            int viLenSt = s1.IndexOf(sDelimiter1);
                            s = s1.Substring(0, viLenSt).ToLower();
                            s1 = s1.Substring(viLenSt + 1, s1.Length - viLenSt - 1);

                            vsrgString1[viI] = s;
                            vsrgString2[viI] = s1;
                            viI++;
                            progressBar1.Value = viI;
                        }
                    }
                }
            }



            // Checking does not start while the file has any malformed line, even though the
            // arrays hold the lines parsed so far.
            if (richTextBox1.Visible)
            {
                this.label1.ForeColor = System.Drawing.Color.Red;
                this.label1.Text = "В словаре есть неправильно оформленные строки. См. список. Исправьте и повторите!";
                return;
            }

            richTextBox1.Enabled = false;
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Text = "Выполняется проверка словаря : " + sFileNameAll + " Слов в словаре: " + Convert.ToString(viI) + ".";
            button1.Enabled = false;
            button1.Visible = false;

            // Restarts the check from row 0 with an empty list of seen headwords; fNext and the
            // enabled timer make timer1_Tick call vCompare on its next tick.
            fYesCompares = false;

            slSortedList = new SortedList();

            viI = 0;
            viJ = 0;
            progressBar1.Value = 0;
            fNext = true;
            timer1.Enabled = true;

        }

        /// <summary>
        /// Handles one row per call. A new headword is added to slSortedList and the timer is
        /// restarted for the next row. A headword already in the list stops the timer, finds the
        /// earlier row viJ and shows both rows for editing, leaving viI unchanged until
        /// button8_Click moves it on. When viI passes the end, the whole array is checked again and
        /// the result is reported.
        /// </summary>
        void vCompare()
        {
            int viK;
            if (viI < vsrgString1.Length)
            {
                progressBar1.Value = viI;
                s = vsrgString1[viI];
                s1 = vsrgString2[viI];

                bool fPoisk = false;
                // Rows emptied by the delete buttons have an empty headword and are skipped
                // without being added.
                if (!string.IsNullOrEmpty(s))
                {

                    // Keys are lowercased in vDicText, so "Run" and "run" count as the same
                    // headword.
                    viK = slSortedList.IndexOfKey(s);
                    if (viK == -1)
                    {
                        slSortedList.Add(s, s1);
                        viI++;
                        fNext = true;
                        timer1.Enabled = true;
                    }
                    else
                        fPoisk = true;

                    if (fPoisk)
                    {
                        // The timer stays off while the pair is shown; only button8_Click turns it
                        // back on.
                        timer1.Enabled = false;

                        Regex re = new Regex(@"-");
                        string[] words;
                        string sAreasText = string.Empty;
                        int viNomArrea;


                        // Linear scan for the first earlier row whose headword equals s; if no
                        // such row is left, the loop ends with viJ equal to viI.
                        viJ = 0;
                        while (viJ < viI)
                        {
                            if (s == vsrgString1[viJ])
                                break;
                            viJ++;
                        }

                        // vHide(true) shows and re-enables the pair's boxes and buttons, undoing
                        // the disabling done by the delete handlers.
                        vHide(true);
                        this.button2.Focus();

                        sAreasText = string.Empty;
                        // The headword is expected to look like "word#xx-n" plus one trailing
                        // character. For example, "run#ar-3)" gives s1 = "run" and s2 = "AR-3",
                        // then words = {"AR", "3"}, and the area name comes from vsrgAreas[2]. Any
                        // failure here is swallowed, and sAreasText keeps whatever was built
                        // before the failure; a headword without "#" is shown whole.
                        try
                        {
                            s = vsrgString1[viJ];
                            s1 = s;
                            int viPosEnter = s.IndexOf("#");
                            s1 = s.Substring(0, viPosEnter);

                            s2 = s.Substring(viPosEnter + 1, s.Length - viPosEnter - 2).ToUpper();
                            words = re.Split(s2);
                            viNomArrea = int.Parse(words[1]);
                            switch (words[0])
                            {
                                case "AR": sAreasText = "Англо-Русский словарь, "; break;
                                case "RA": sAreasText = "Русскo-Английский словарь, "; break;
                                case "DR": sAreasText = "Немеско-Русский словарь, "; break;
                                case "RD": sAreasText = "Русскo-Немецкий словарь, "; break;
                            }
                            sAreasText = sAreasText + vsrgAreas[viNomArrea - 1];
                        }
                        catch (Exception)
                        {
                            ;
                        }

                        // richTextBox1 and label3 show the earlier row viJ; richTextBox3 and
                        // label6 show the current row viI.
                        this.richTextBox2.Text = s1 + "  " + sAreasText;
                        this.richTextBox4.Text = s1 + "  " + sAreasText;
                        this.richTextBox1.Text = vsrgString2[viJ];
                        this.richTextBox3.Text = vsrgString2[viI];

                        // Row numbers are index + 1. Every line must contain the delimiter to get
                        // this far, so each index matches its line in the file.
                        this.label3.Text = "Строка №: " + Convert.ToString((viJ + 1));
                        this.label6.Text = "Строка №: " + Convert.ToString((viI + 1));
                        // s11Hide keeps the full earlier headword and s21Hide the displayed part
                        // before "#"; the other two keep both translations as they were before
                        // editing.
                        s11Hide = s; s12Hide = vsrgString2[viJ]; s21Hide = s1; s22Hide = vsrgString2[viI];

                        this.label7.Text = "Обнаружено совпадение слов в строках: " + Convert.ToString((viJ + 1)) + " и " + Convert.ToString((viI + 1));

                        button10.Visible = true;
                        checkBox1.Visible = true; checkBox2.Visible = true; checkBox3.Visible = true;
                        button10.Enabled = true;
                    }
                }
                else
                {
                    // An emptied row advances the cursor and requests the next step without
                    // touching slSortedList.
                    viI++;
                    fNext = true;
                    timer1.Enabled = true;
                    return;
                }

            }
            else
            {
                // Final pass over the edited arrays with a fresh list. Emptied rows are ignored,
                // and any headword still seen twice, such as a pair the user chose to keep, sets
                // fYesCompares. The loop variable shadows the field viI, which keeps its end
                // value.
                slSortedList = new SortedList();
                fYesCompares = false;

                for (int viI = 0; viI < vsrgString1.Length; viI++)
                {
                    s = vsrgString1[viI];
                    s1 = vsrgString2[viI];
                    if (!string.IsNullOrEmpty(s))
                    {
                        viK = slSortedList.IndexOfKey(s);
                        if (viK == -1)
                            slSortedList.Add(s, s1);
                        else
                            fYesCompares = true;
                    }
                }

                this.progressBar1.Value = this.progressBar1.Maximum;

                if (!fYesCompares)
                {
                    label1.ForeColor = System.Drawing.Color.Green;
                    label1.Text = "Словарь проверен! Одинаковых слов в словаре нет!.";
                    MessageBox.Show(" Одинаковых слов в словаре нет!.", "OK!", MessageBoxButtons.OK);
                }
                else
                {
                    label1.ForeColor = System.Drawing.Color.Red;
                    label1.Text = "Словарь проверен! В словаре остались повторяющиеся слова!";
                    MessageBox.Show("   В словаре остались повторяющиеся слова!", "Предупреждение", MessageBoxButtons.OK);
                }

                // fEnd marks that the check has finished; button10 and the check boxes are shown
                // again for the next run.
                fEnd = true;
                button10.Visible = true;
                button10.Enabled = true;
                checkBox1.Visible = true; checkBox2.Visible = true; checkBox3.Visible = true;

            }
        }

        void vViewButton()
        {
            // When ViewButton is checked, the three tool-strip buttons and the drop-down show
            // their images at natural size; otherwise the images are scaled to fit.
            if (ViewButton.Checked)
            {

                toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
                toolStripButton2.ImageScaling = ToolStripItemImageScaling.None;
                toolStripButton3.ImageScaling = ToolStripItemImageScaling.None;
                toolStripDropDownButton1.ImageScaling = ToolStripItemImageScaling.None;
            }
            else
            {
                toolStripButton1.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                toolStripButton2.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                toolStripButton3.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                toolStripDropDownButton1.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Mode 1 saves the window bounds, the splash and view options, the save folder and all
            // colours.
            iRegistry(1);
        }
        /// <summary>
        /// Процедура записи и чтения настроек
        /// </summary>
        /// <param name="viI">0 чтение, 1запись</param>
        int iRegistry(int viI)
        {
            // Mode 0 reads the settings, creating the key first if it is absent; any other mode
            // opens the key for writing and stores the values listed in the switch below. Returns
            // 0 when the key was opened and 1 when it was not.
            RegistryKey k;
            if (viI == 0)
            {
                k = Registry.CurrentUser.OpenSubKey("Software\\Draralin\\DictMasterF");
                if (k == null)
                    k = Registry.CurrentUser.CreateSubKey("Software\\Draralin\\DictMasterF");
            }
            else
                k = Registry.CurrentUser.OpenSubKey("Software\\Draralin\\DictMasterF", true);


            if (k != null)
            {
                if (viI == 0)
                {
                    string[] ValueNames = k.GetValueNames();
                    // An empty key means a first run, so the current defaults are written instead
                    // of read.
                    if (ValueNames.Length != 0)
                    {
                        foreach (string ValueName in ValueNames)
                        {
                            switch (ValueName)
                            {

                                // Values are cast straight to int or string, so each one must have
                                // been stored with the type that SetValue gives it below.
                                case "width": this.Width = (int)k.GetValue("width"); break;
                                case "viNumRepeat": viNumRepeat = (int)k.GetValue("viNumRepeat"); break;
                                case "height": this.Height = (int)k.GetValue("height"); break;
                                case "top": this.Top = (int)k.GetValue("top"); break;
                                case "left": this.Left = (int)k.GetValue("left"); break;
                                case "sAbr": sAbr = (string)k.GetValue("sAbr"); break;
                                case "sDelimiter2": sDelimiter2 = (string)k.GetValue("sDelimiter2"); break;
                                case "sDelimiter3": sDelimiter3 = (string)k.GetValue("sDelimiter3"); break;
                                case "sDelimiter1": sDelimiter1 = (string)k.GetValue("sDelimiter1"); break;

                                case "zast": this.zast.Checked = Convert.ToBoolean(k.GetValue("zast")); break;

                                case "pathDicDoc": sDirStartDoc = (string)k.GetValue("pathDicDoc"); break;
                                case "pathDicTxt": sDirStartTxt = (string)k.GetValue("pathDicTxt"); break;
                                case "pathFileNameDoc": sFileNameDoc = (string)k.GetValue("pathFileNameDoc"); break;
                                case "pathFileNameTxt": sFileNameTxt = (string)k.GetValue("pathFileNameTxt"); break;
                                case "path5": sDirSave = (string)k.GetValue("path5"); break;

                                // Only the name ending in R triggers a colour; the G and B values
                                // are read alongside it, so all three must exist.
                                case "objBackColorEqualsR": objBackColorEquals = System.Drawing.Color.FromArgb((int)k.GetValue("objBackColorEqualsR"), (int)k.GetValue("objBackColorEqualsG"), (int)k.GetValue("objBackColorEqualsB")); break;
                                case "objBackColorButtonR": objBackColorButton = System.Drawing.Color.FromArgb((int)k.GetValue("objBackColorButtonR"), (int)k.GetValue("objBackColorButtonG"), (int)k.GetValue("objBackColorButtonB")); break;
                                case "objBackColorDictR": objBackColorDict = System.Drawing.Color.FromArgb((int)k.GetValue("objBackColorDictR"), (int)k.GetValue("objBackColorDictG"), (int)k.GetValue("objBackColorDictB")); break;
                                case "objBackColorDctR": objBackColorDct = System.Drawing.Color.FromArgb((int)k.GetValue("objBackColorDctR"), (int)k.GetValue("objBackColorDctG"), (int)k.GetValue("objBackColorDctB")); break;
                                case "objForeColorLabelR": objForeColorLabel = System.Drawing.Color.FromArgb((int)k.GetValue("objForeColorLabelR"), (int)k.GetValue("objForeColorLabelG"), (int)k.GetValue("objForeColorLabelB")); break;
                                case "objForeColorDictR": objForeColorDict = System.Drawing.Color.FromArgb((int)k.GetValue("objForeColorDictR"), (int)k.GetValue("objForeColorDictG"), (int)k.GetValue("objForeColorDictB")); break;
                                case "objForeColorDctR": objForeColorDct = System.Drawing.Color.FromArgb((int)k.GetValue("objForeColorDctR"), (int)k.GetValue("objForeColorDctG"), (int)k.GetValue("objForeColorDctB")); break;
                                case "objColorText1R": objColorText1 = System.Drawing.Color.FromArgb((int)k.GetValue("objColorText1R"), (int)k.GetValue("objColorText1G"), (int)k.GetValue("objColorText1B")); break;
                                case "objColorText2R": objColorText2 = System.Drawing.Color.FromArgb((int)k.GetValue("objColorText2R"), (int)k.GetValue("objColorText2G"), (int)k.GetValue("objColorText2B")); break;
                                case "objColorText3R": objColorText3 = System.Drawing.Color.FromArgb((int)k.GetValue("objColorText3R"), (int)k.GetValue("objColorText3G"), (int)k.GetValue("objColorText3B")); break;
                                case "objBackColorDictButtonR": objBackColorDictButton = System.Drawing.Color.FromArgb((int)k.GetValue("objBackColorDictButtonR"), (int)k.GetValue("objBackColorDictButtonG"), (int)k.GetValue("objBackColorDictButtonB")); break;
                                case "objBackColorDctButtonR": objBackColorDctButton = System.Drawing.Color.FromArgb((int)k.GetValue("objBackColorDctButtonR"), (int)k.GetValue("objBackColorDctButtonG"), (int)k.GetValue("objBackColorDctButtonB")); break;

                                case "viewbutton": this.ViewButton.Checked = Convert.ToBoolean(k.GetValue("viewbutton")); break;

                            }
                        }
                        k.Close();
                        // A stored size under 400 by 200 is replaced by an 800 by 600 window at
                        // position 200, 200.
                        if (this.Width < 400 || this.Height < 200)
                        {
                            this.Width = 800; this.Height = 600; this.Top = 200; this.Left = 200;
                        }
                        return 0;
                    }

                    k.SetValue("width", this.Width);
                    k.SetValue("height", this.Height);
                    k.SetValue("top", this.Top);
                    k.SetValue("left", this.Left);

                    k.SetValue("sAbr", sAbr);
                    k.SetValue("sDelimiter2", sDelimiter2);
                    k.SetValue("sDelimiter3", sDelimiter3);
                    k.SetValue("sDelimiter1", sDelimiter1);

                    // On a first run, the three panel background colours start as the form's own
                    // background colour.
                    objBackColorEquals = this.BackColor;
                    objBackColorDict = this.BackColor;
                    objBackColorDct = this.BackColor;

                    k.SetValue("objBackColorEqualsR", (int)objBackColorEquals.R);
                    k.SetValue("objBackColorEqualsG", (int)objBackColorEquals.G);
                    k.SetValue("objBackColorEqualsB", (int)objBackColorEquals.B);

                    k.SetValue("objBackColorButtonR", (int)objBackColorButton.R);
                    k.SetValue("objBackColorButtonG", (int)objBackColorButton.G);
                    k.SetValue("objBackColorButtonB", (int)objBackColorButton.B);

                    k.SetValue("objBackColorDictR", (int)objBackColorDict.R);
                    k.SetValue("objBackColorDictG", (int)objBackColorDict.G);
                    k.SetValue("objBackColorDictB", (int)objBackColorDict.B);

                    k.SetValue("objBackColorDctR", (int)objBackColorDct.R);
                    k.SetValue("objBackColorDctG", (int)objBackColorDct.G);
                    k.SetValue("objBackColorDctB", (int)objBackColorDct.B);

                    k.SetValue("objBackColorDictButtonR", (int)objBackColorDictButton.R);
                    k.SetValue("objBackColorDictButtonG", (int)objBackColorDictButton.G);
                    k.SetValue("objBackColorDictButtonB", (int)objBackColorDictButton.B);

                    k.SetValue("objBackColorDctButtonR", (int)objBackColorDctButton.R);
                    k.SetValue("objBackColorDctButtonG", (int)objBackColorDctButton.G);
                    k.SetValue("objBackColorDctButtonB", (int)objBackColorDctButton.B);

                    k.SetValue("objForeColorLabelR", (int)objForeColorLabel.R);
                    k.SetValue("objForeColorLabelG", (int)objForeColorLabel.G);
                    k.SetValue("objForeColorLabelB", (int)objForeColorLabel.B);

                    k.SetValue("objForeColorDictR", (int)objForeColorDict.R);
                    k.SetValue("objForeColorDictG", (int)objForeColorDict.G);
                    k.SetValue("objForeColorDictB", (int)objForeColorDict.B);

                    k.SetValue("objForeColorDctR", (int)objForeColorDct.R);
                    k.SetValue("objForeColorDctG", (int)objForeColorDct.G);
                    k.SetValue("objForeColorDctB", (int)objForeColorDct.B);

                    k.SetValue("objColorText1R", (int)objColorText1.R);
                    k.SetValue("objColorText1G", (int)objColorText1.G);
                    k.SetValue("objColorText1B", (int)objColorText1.B);

                    k.SetValue("objColorText2R", (int)objColorText2.R);
                    k.SetValue("objColorText2G", (int)objColorText2.G);
                    k.SetValue("objColorText2B", (int)objColorText2.B);

                    k.SetValue("objColorText3R", (int)objColorText3.R);
                    k.SetValue("objColorText3G", (int)objColorText3.G);
                    k.SetValue("objColorText3B", (int)objColorText3.B);

                    k.Close();
                    return 0;
                }
                else
                {
                    // No write mode stores anything unless the window is wider than 400 and taller
                    // than 200, so a shrunken window never replaces the stored size.
                    if (this.Width > 400 && this.Height > 200)
                        switch (viI)
                        {
                            case 1:
                                k.SetValue("width", this.Width);
                                k.SetValue("height", this.Height);
                                k.SetValue("top", this.Top);
                                k.SetValue("left", this.Left);
                                k.SetValue("path5", sDirSave);
                                k.SetValue("zast", zast.Checked);
                                k.SetValue("viewbutton", this.ViewButton.Checked);

                                k.SetValue("objBackColorEqualsR", (int)objBackColorEquals.R);
                                k.SetValue("objBackColorEqualsG", (int)objBackColorEquals.G);
                                k.SetValue("objBackColorEqualsB", (int)objBackColorEquals.B);
                                k.SetValue("objBackColorButtonR", (int)objBackColorButton.R);
                                k.SetValue("objBackColorButtonG", (int)objBackColorButton.G);
                                k.SetValue("objBackColorButtonB", (int)objBackColorButton.B);
                                k.SetValue("objBackColorDictR", (int)objBackColorDict.R);
                                k.SetValue("objBackColorDictG", (int)objBackColorDict.G);
                                k.SetValue("objBackColorDictB", (int)objBackColorDict.B);
                                k.SetValue("objBackColorDctR", (int)objBackColorDct.R);
                                k.SetValue("objBackColorDctG", (int)objBackColorDct.G);
                                k.SetValue("objBackColorDctB", (int)objBackColorDct.B);
                                k.SetValue("objBackColorDictButtonR", (int)objBackColorDictButton.R);
                                k.SetValue("objBackColorDictButtonG", (int)objBackColorDictButton.G);
                                k.SetValue("objBackColorDictButtonB", (int)objBackColorDictButton.B);

                                k.SetValue("objForeColorLabelR", (int)objForeColorLabel.R);
                                k.SetValue("objForeColorLabelG", (int)objForeColorLabel.G);
                                k.SetValue("objForeColorLabelB", (int)objForeColorLabel.B);
                                k.SetValue("objForeColorDictR", (int)objForeColorDict.R);
                                k.SetValue("objForeColorDictG", (int)objForeColorDict.G);
                                k.SetValue("objForeColorDictB", (int)objForeColorDict.B);
                                k.SetValue("objForeColorDctR", (int)objForeColorDct.R);
                                k.SetValue("objForeColorDctG", (int)objForeColorDct.G);
                                k.SetValue("objForeColorDctB", (int)objForeColorDct.B);
                                k.SetValue("objColorText1R", (int)objColorText1.R);
                                k.SetValue("objColorText1G", (int)objColorText1.G);
                                k.SetValue("objColorText1B", (int)objColorText1.B);
                                k.SetValue("objColorText2R", (int)objColorText2.R);
                                k.SetValue("objColorText2G", (int)objColorText2.G);
                                k.SetValue("objColorText2B", (int)objColorText2.B);
                                k.SetValue("objColorText3R", (int)objColorText3.R);
                                k.SetValue("objColorText3G", (int)objColorText3.G);
                                k.SetValue("objColorText3B", (int)objColorText3.B);
                                k.SetValue("objBackColorDctButtonR", (int)objBackColorDctButton.R);
                                k.SetValue("objBackColorDctButtonG", (int)objBackColorDctButton.G);
                                k.SetValue("objBackColorDctButtonB", (int)objBackColorDctButton.B);

                                k.Close();


                                break;
                            // Modes 2 to 8 each store one setting: 2 the abbreviations, 3 to 5
                            // delimiters 2, 1 and 3, 6 viNumRepeat, and 7 and 8 the Txt and Doc
                            // folder with its file name.
                            case 2:
                                k.SetValue("sAbr", sAbr);
                                break;
                            case 3:
                                k.SetValue("sDelimiter2", sDelimiter2);
                                break;
                            case 4:
                                k.SetValue("sDelimiter1", sDelimiter1);
                                break;
                            case 5:
                                k.SetValue("sDelimiter3", sDelimiter3);
                                break;
                            case 6:
                                k.SetValue("viNumRepeat", viNumRepeat);
                                break;
                            case 7:
                                k.SetValue("pathDicTxt", sDirStartTxt);
                                k.SetValue("pathFileNameTxt", sFileNameTxt);
                                break;
                            case 8:
                                k.SetValue("pathDicDoc", sDirStartDoc);
                                k.SetValue("pathFileNameDoc", sFileNameDoc);
                                break;

                        }

                    k.Close();
                    return 0;
                }
            }

            // Reached only when a write mode could not open the key.
            return 1;

        }

        /// <summary>
        /// Закрас формы
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws each tab header as a light steel blue fill with the page title centred in
            // white bold italic Arial 10; the font and the format are disposed after each draw.
            e.Graphics.FillRectangle(Brushes.LightSteelBlue, e.Bounds);
            TabControl tControl = sender as TabControl;
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;
            FontStyle fStyle = FontStyle.Bold | FontStyle.Italic;
            Font font = new Font("Arial", 10, fStyle);
            e.Graphics.DrawString(tControl.TabPages[e.Index].Text, font, Brushes.White, e.Bounds, sFormat);
            font.Dispose();
            sFormat.Dispose();
            //Create a new StringFormat object and set its Alignment 
            //and LineAlignment properties to Center.
            // Create a new Font using the Arial font family, 
            // the size of 10 points and a style of bold and italic.
        }

        private void ab1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the about box without blocking this form.
            AboutBox1 abForm = new AboutBox1();
            abForm.Show();

        }

        /// <summary>
        /// Saves the splash image in the format picked in the dialog's filter list, replacing any
        /// extension the user typed: "pic.png" saved with filter 2 becomes "pic.jpg" in JPEG. Any
        /// error, including having no image loaded, is shown in the window title.
        /// </summary>
        private void zast1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s = string.Empty;
            try
            {
                this.saveFileDialog1.Filter = "bmp файлы(*.bmp)|*.bmp|jpg файлы(*.jpg)|*.jpg|jpeg файлы(*.jpeg)|*.jpeg|gif файлы(*.gif)|*.gif|png файлы(*.png)|*.png";

                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    int viFilter = this.saveFileDialog1.FilterIndex;
                    s = saveFileDialog1.FileName;
                    // The path is cut at its last dot before the filter's extension is added.
                    if (s.Contains("."))
                        s = s.Substring(0, s.LastIndexOf("."));

                    switch (viFilter)
                    {

                        case 1:
                            pictureBox1.Image.Save(s + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                        case 2:
                            pictureBox1.Image.Save(s + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case 3:
                            pictureBox1.Image.Save(s + ".jpeg", System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case 4:
                            pictureBox1.Image.Save(s + ".gif", System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                        case 5:
                            pictureBox1.Image.Save(s + ".png", System.Drawing.Imaging.ImageFormat.Png);
                            break;
                    }
                }


            }
            catch (Exception ex)
            {
                this.Text = ex.Message;
            }
        }

        private void zast2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loads an image file, converts it to JPEG in memory and shows that copy. The source
            // bitmap is disposed right away, which releases its file, while the memory stream
            // stays alive with the shown image.
            this.openFileDialog1.Filter = "bmp файлы(*.bmp)|*.bmp|jpg файлы(*.jpg)|*.jpg|jpeg файлы(*.jpeg)|*.jpeg|gif файлы(*.gif)|*.gif|png файлы(*.png)|*.png";
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Bitmap objBitmap = new Bitmap(openFileDialog1.FileName);
                    MemoryStream objMS = new MemoryStream();
                    objBitmap.Save(objMS, System.Drawing.Imaging.ImageFormat.Jpeg);
                    objBitmap.Dispose();
                    pictureBox1.Image = Image.FromStream(objMS);
                }
            }
            catch (Exception ex)
            {
                this.Text = ex.Message;
            }
        }

        private void zast3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the shown image as zast1.jpg in the program folder, the file Form1_Load
                // shows at start when zast is checked.
                pictureBox1.Image.Save(Path.Combine(sCurDir, "zast1.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch (Exception ex)
            {
                this.Text = ex.Message;
            }
        }

        private void Form1_ResizeBegin(object sender, EventArgs e)
        {
            try
            {
                // The two main panels are hidden while the window is being resized and shown again
                // in Form1_ResizeEnd; any error is ignored.
                this.tableLayoutPanel1.Visible = false;
                this.tableLayoutPanel2.Visible = false;
            }
            catch (Exception)
            {
            }

        }

        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                this.tableLayoutPanel1.Visible = true;
                this.tableLayoutPanel2.Visible = true;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Таймер для сортировки слов из словарей
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // Acts on request flags in a fixed order. The three area-error flags and fAddLogin
            // each stop the timer and end the tick, while fNext, fProc2, fProc1, fSearch and
            // fBlockCheck can all be served in the same tick. Each branch clears its own flag, so
            // each request is served once.
            if (fSboi00)
            {
                this.timer1.Enabled = false;
                fSboi00 = false;
                // For fSboi00, sError is shown first and then a general message.
                MessageBox.Show(sError, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                s = "Ошибка при чтении из базы данных таблицы areas, Не прочитано ни одной записи, работа невозможна до устранения";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (fSboi01)
            {
                this.timer1.Enabled = false;
                fSboi01 = false;
                s = "Из БД таблицы areas записи прочитаны,  Но ошибка при преобразовании 1, работа невозможна до устранения";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (fSboi02)
            {
                this.timer1.Enabled = false;
                fSboi02 = false;
                s = "Из БД таблицы areas записи прочитаны,  Но ошибка при преобразовании 2, работа невозможна до устранения";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            if (fAddLogin)
            {
                fAddLogin = false;
                timer1.Enabled = false;

                // AddLogins is shown modally with this form as myFormParent, and the timer stays
                // off afterwards.
                AddLogins objAddLogins = new AddLogins();
                objAddLogins.myFormParent = this;
                objAddLogins.Icon = this.Icon;
                objAddLogins.ShowDialog();
                return;
            }

            if (fNext)
            {
                // The timer is turned off before vCompare, which turns it back on only when it
                // moves to another row.
                this.timer1.Enabled = false;
                fNext = false;
                if (fDemo)
                {
                    // Once viDemo exceeds 500, that is after 501 calls, this branch shows the
                    // limit message and returns with the timer off instead of calling vCompare.
                    if (viDemo > 500)
                    {
                        s = " Демоверсия работает только со словарем не более\n";
                        s = s + "500 записей! 500 записей Вашего словаря проверено!";
                        MessageBox.Show(s , "Ограничение!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                vCompare();
                viDemo++;
            }

            if (fProc2)
            {
                fProc2 = false;
                timer1.Enabled = false;
                // Calls vKillWord and vKillExcel before the file is opened through
                // ts_proc.vOpenFile.
                vKillWord();
                vKillExcel();
                ts_proc.vOpenFile(sFileSaveHide);

            }
            if (fProc1)
            {
                fProc1 = false;
                timer1.Enabled = false;
                vKillWord();
                vKillExcel();
                ts_proc.vOpenFile(sFileNameAll);

            }
            if (fSearch)
            {
                fSearch = false;
                timer1.Enabled = false;

            }
            if (fBlockCheck)
            {
                timer1.Enabled = false;
                // Sets the tick interval to 1 ms and clears fBlock together with fBlockCheck.
                timer1.Interval = 1;
                fBlock = false;
                fBlockCheck = false;
            }

        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            vViewButton();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens readme.html from the program folder.
            ts_proc.vOpenFile(Path.Combine(sCurDir, "readme.html"));
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Deletes the earlier row viJ by emptying its headword and translation, which vCompare
            // and the final pass then skip. Both delete buttons are disabled, so only one row of
            // the pair can be removed before continuing.
            vsrgString1[viJ] = "";
            vsrgString2[viJ] = "";
            this.richTextBox1.Text = "";
            s = "";
            this.richTextBox1.Enabled = false;
            button2.Enabled = false;
            button3.Enabled = false;
            button8.Focus();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Does the same as button3_Click, but for the current row viI.
            vsrgString1[viI] = "";
            vsrgString2[viI] = "";
            this.richTextBox3.Text = "";
            s1 = "";
            this.richTextBox3.Enabled = false;
            button2.Enabled = false;
            button3.Enabled = false;
            button8.Focus();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Undoes edits to the shown pair using the snapshot taken in vCompare: both
            // translations in vsrgString2 and both boxes get their original text back, and
            // vHide(true) re-enables the disabled controls.
            vHide(true);

            s = s11Hide;
            vsrgString2[viJ] = s12Hide;
            s1 = s21Hide;
            vsrgString2[viI] = s22Hide;

            this.richTextBox1.Text = s12Hide;
            this.richTextBox3.Text = s22Hide;

        }

        private void button8_Click(object sender, EventArgs e)
        {
            // If button3 is still enabled, neither row was deleted; answering No keeps the pair on
            // screen.
            if (button3.Enabled)
                if (MessageBox.Show("Вы не удалили одно из повторяющихся слов.\n" +
                    "   Вы решили оставить два одинаковых слова в словаре?",
                      "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                      MessageBoxDefaultButton.Button2) == DialogResult.No) return;


            // An enabled box means its row was not deleted, so its trimmed text becomes that row's
            // translation. A deleted row's box is disabled, so its empty entry stays as it is.
            if (richTextBox1.Enabled)
            {
                string sText = richTextBox1.Text;
                if (!string.IsNullOrEmpty(sText))
                    sText = sText.Trim();
                vsrgString2[viJ] = sText;
            }
            if (richTextBox3.Enabled)
            {
                string sText = richTextBox3.Text;
                if (!string.IsNullOrEmpty(sText))
                    sText = sText.Trim();

                vsrgString2[viI] = sText;
            }
            // Moves past the current row without adding it to slSortedList, then hides the pair
            // and asks the timer for the next vCompare step.
            viI++;
            vHide(false);
            fNext = true;
            timer1.Enabled = true;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // папка программы: там лежат firma.mdb, readme.html и заставка
            sCurDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Settings are read before the colours, delimiters and abbreviations are applied to
            // the controls below.
            iRegistry(0);
            vGhangeColorButton();
            vGhangeForeColorLabel();
            vGhangeColorText1();
            vGhangeColorText2();
            vGhangeColorText3();
            vGhangeColorLabelDict();
            vGhangeColorLabelDct();
            vGhangeColorButtonDict();
            vGhangeColorButtonDct();
            // The three panel backgrounds take the colours read by iRegistry(0).
            tableLayoutPanel1.BackColor = objBackColorEquals;
            tableLayoutPanel2.BackColor = objBackColorDict;
            tableLayoutPanel4.BackColor = objBackColorDct;
            vViewButton();
            // button24 and the settings boxes show the delimiters read from the registry.
            button24.Text = sDelimiter2;
            textBox51.Text = sDelimiter2;
            textBox52.Text = sDelimiter1;
            textBox53.Text = sDelimiter3;
            textBox54.Text = Convert.ToString(viNumRepeat);
            // vSetAbr fills the 50 abbreviation slots from sAbr.
            vSetAbr();
            vOutput();

            // области словаря из БД; об ошибках сообщает timer1_Tick
            includeclass iclass = new includeclass(sCurDir + @"\firma.mdb");
            DataRow[] dataRowArray = iclass.drReaBD("select * from areas order by Номер");
            // A null result means the read failed and iclass.sError holds the reason; an empty
            // array means the table has no rows.
            if (dataRowArray == null || dataRowArray.Length == 0)
            {
                sError = dataRowArray == null ? iclass.sError : "В таблице areas нет записей";
                fSboi00 = true;
            }
            else
            {
                try
                {
                    // vsrgAreas[i] is the Область value of the i-th row in Номер order; vCompare
                    // and the radio buttons index it with 1-based numbers.
                    vsrgAreas = new string[dataRowArray.Length];
                    for (int i = 0; i < dataRowArray.Length; i++)
                        vsrgAreas[i] = dataRowArray[i]["Область"].ToString();
                }
                catch (Exception)
                {
                    fSboi01 = true;
                }
                if (!fSboi01)
                {
                    try
                    {
                        // Each radio button's Tag is a 1-based row number: Tag 3 takes
                        // vsrgAreas[2]. A missing, non-numeric or out-of-range tag sets fSboi02.
                        foreach (Control panel in new Control[] { tableLayoutPanel5, tableLayoutPanel7 })
                            foreach (Control radio in panel.Controls)
                                radio.Text = vsrgAreas[Convert.ToInt32(radio.Tag) - 1];
                    }
                    catch (Exception)
                    {
                        fSboi02 = true;
                    }
                }
            }
            // The errors are reported from timer1_Tick after Form1_Load has returned.
            if (fSboi00 || fSboi01 || fSboi02)
                timer1.Enabled = true;

            // заставка
            string sZast = Path.Combine(sCurDir, "zast1.jpg");
            // The splash file is read into memory, so the file stays free to be overwritten by
            // zast3ToolStripMenuItem_Click.
            if (zast.Checked && File.Exists(sZast))
                pictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(sZast)));
        }

        /// <summary>
        /// true: показать и включить элементы пары повторяющихся строк, false: скрыть их
        /// </summary>
        void vHide(bool fShow)
        {
            // Hiding leaves Enabled as it is; showing also re-enables every listed control,
            // including the boxes and delete buttons disabled by button2_Click and button3_Click.
            Control[] controls = { richTextBox1, richTextBox2, richTextBox3, richTextBox4, label3, label6,
                button2, button3, button4, button5, button8, button9 };
            foreach (Control control in controls)
            {
                control.Visible = fShow;
                if (fShow)
                    control.Enabled = true;
            }
        }

        /// <summary>
        /// Раскладывает сокращения sAbr (через @) по полям настроек и кнопкам редактирования (Tag 501-550)
        /// </summary>
        void vSetAbr()
        {
            // For "сущ.@гл." the slot with Tag 501 gets "сущ.", Tag 502 gets "гл.", and Tags 503
            // to 550 get "", which hides their buttons. Only controls with an int Tag from 501 to
            // 550 are touched, and abbreviations past the fiftieth are ignored.
            string[] sa = sAbr.Split('@');
            foreach (Control panel in new Control[] { tableLayoutPanel3, flowLayoutPanel1 })
                foreach (Control control in panel.Controls)
                    if (control.Tag is int && (int)control.Tag > 500 && (int)control.Tag <= 550)
                    {
                        int viN = (int)control.Tag - 501;
                        control.Text = viN < sa.Length ? sa[viN] : string.Empty;
                        if (control is Button)
                            control.Visible = control.Text != string.Empty;
                    }
        }

        /// <summary>
        /// Выбрать словарь для проверки
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // checkBox1 selects a Word .doc dictionary, read by vDicDoc; otherwise a text file is
            // read by vDicText. Cancelling the dialog leaves the current state unchanged.
            openFileDialog1.Filter = checkBox1.Checked ? "Word файлы (*.doc)|*.doc" : "txt файлы (*.txt)|*.txt";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            sFileNameAll = openFileDialog1.FileName;
            // Resets the finished flag and the demo counter for the new check.
            fEnd = false;
            viDemo = 0;
            if (checkBox1.Checked)
                vDicDoc();
            else
                vDicText();
        }

        /// <summary>
        /// Найти по переводу
        /// </summary>
        private void button77_Click(object sender, EventArgs e)
        {
            // Starts a translation search with the trimmed text of rtbTrans and an empty result
            // list, then calls vSearchWord.
            sHideWord = rtbTrans.Text.Trim();
            slSortedListSearch = new SortedList();
            vSearchWord();
        }
    }
}
