/*
 * Loads or saves the working dictionary, looks up translations, and runs a prefix search over its
 * entries, which are keyed as word plus a language-direction and area suffix such as "#ar-03#". It
 * also applies user-picked colours to panels, buttons and labels, stores separator settings, and
 * checks a logged-in editor's right to edit an area against the users table. Most methods share
 * the scratch string s and the workDict dictionary, which is null when nothing is loaded. sDictDp
 * must be built by button7_Click or button86_Click before vTransAll reads it. vTranslateInput
 * builds its own filter from the radio buttons each time it runs.
 */
namespace MasterDictionaries
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Whether this loads or saves depends on the caption of the clicked button: a caption
        /// containing "ЗАГРУЗИТЬ" means load, anything else means save. viGde 0 reads button56 and
        /// any other value reads button119. After a load only button56 gets the save caption, so
        /// button119 keeps offering a load.
        /// </summary>
        private void vLoadAllDic(int viGde)
        {
            switch (viGde)
            {
                case 0:
                    // The caption is upper-cased so the Contains check below matches the
                    // upper-case literal whatever case the caption uses.
                    this.s = this.button56.Text.ToUpper();
                    break;

                default:
                    this.s = this.button119.Text.ToUpper();
                    break;
            }
            if (this.s.Contains("ЗАГРУЗИТЬ"))
            {
                // A non-null workDict means a dictionary is already in memory and a reload would
                // replace it. The default button is No, so pressing Enter keeps the current
                // dictionary.
                if (this.workDict != null)
                {
                    this.s = "Словарь уже загружен. При повторной загрузке сделанные Вами изменения пропадут! Продолжить??";
                    if (MessageBox.Show(this.s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                // checkBox6 or checkBox7 chooses the text loader and checkBox5 the Word loader.
                // The text loader wins when both kinds are checked. With none checked the method
                // stops before any label or caption changes.
                if (this.checkBox6.Checked || this.checkBox7.Checked)
                {
                    this.vLoadDicTxt(1);
                }
                else if (this.checkBox5.Checked)
                {
                    this.vLoadDicWord(1);
                }
                else
                {
                    this.s = "Не выбран тип выбираемого словаря!";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // workDict is tested again so the labels, caption and cleared boxes change only
                // when the loader has left a dictionary in memory.
                if (this.workDict != null)
                {
                    this.label8.Text = "Загружен словарь: " + this.sFileNameAll + " объемом " + Convert.ToString(this.workDict.Count) + " записей!";
                    this.label11.Text = "Загружен словарь: " + this.sFileNameAll + " объемом " + Convert.ToString(this.workDict.Count) + " записей!";
                    this.button56.Text = "Сохранить словарь";
                    // fYesChange is cleared so that vTransAll does not warn about edits made to
                    // the previous dictionary's text.
                    this.fYesChange = false;
                    this.rtbTrans.Text = "";
                    this.rtbChange.Text = "";
                    this.richTextBox7.Text = "";
                    this.richTextBox8.Text = "";
                }
            }
            else
            {
                // An empty SessionRole means nobody has logged in. Only the exact strings "ADMIN"
                // and "РЕДАКТОР" may save, and the comparison is case-sensitive.
                if (string.IsNullOrEmpty(SessionRole))
                {
                    this.s = "Для получения возможности сохранения словаря Вам необходимо пройти авторизацию - Меню File подменю Авторизация пользователя (ALT+A)\n";
                    this.s = this.s + "Пройдите авторизацию - данные в словаре не пропадут!!!";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if ((SessionRole == "ADMIN") || (SessionRole == "РЕДАКТОР"))
                {
                    if (this.checkBox6.Checked || this.checkBox7.Checked)
                    {
                        this.vSaveDicTxt();
                    }
                    else if (this.checkBox5.Checked)
                    {
                        this.vSaveDicWord();
                    }
                    else
                    {
                        this.s = "Не выбран тип сохраняемого словаря!";
                        MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    this.s = "Извините, но данная возможность доступна только для пользователей с правами Администратор и Редактор";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Builds sDictDp as "#" + direction code + "-" + two-digit area + "#" and then runs an
        /// exact lookup on the first tab. For example, rbL1 with an area whose Tag is "3" gives
        /// "#ar-03#". Radio buttons that share a container are normally exclusive, so one area code
        /// is appended.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            this.sDictDp = string.Empty;
            bool flag = false;
            if (this.rbL1.Checked)
            {
                this.sDictDp = this.sDictDp + "#ar-";
            }
            else if (this.rbL2.Checked)
            {
                this.sDictDp = this.sDictDp + "#ra-";
            }
            else if (this.rbL3.Checked)
            {
                this.sDictDp = this.sDictDp + "#dr-";
            }
            else if (this.rbL4.Checked)
            {
                this.sDictDp = this.sDictDp + "#rd-";
            }
            if (this.sDictDp == string.Empty)
            {
                this.s = "Не выбран словарь в котором ищется слово!";
                MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Each control in tableLayoutPanel5 is cast to RadioButton, so the panel must hold
                // only radio buttons. For any other control the cast yields null and reading
                // Checked throws.
                for (int i = 0; i < this.tableLayoutPanel5.Controls.Count; i++)
                {
                    if ((this.tableLayoutPanel5.Controls[i] as RadioButton).Checked)
                    {
                        this.s = this.tableLayoutPanel5.Controls[i].Tag.ToString().Trim();
                        // Single-digit tags get a leading zero so they match the two-digit area
                        // codes in the keys: "3" becomes "03", while "12" is left as it is.
                        if (this.s.Length == 1)
                        {
                            this.s = "0" + this.s;
                        }
                        this.sDictDp = this.sDictDp + this.s + "#";
                        flag = true;
                    }
                }
                if (!flag)
                {
                    this.s = "Не выбрана область словаря в которой ищется слово!";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // vTransAll runs only after both a direction and an area were found, so
                    // sDictDp always has the full "#xx-NN#" form when it is used.
                    this.vTransAll(0);
                }
            }
        }

        /// <summary>
        /// Same as button7_Click but for the second tab's controls. It reads rbEnR…rbRuD and
        /// tableLayoutPanel7 and passes 1 to vTransAll, so the result goes to richTextBox7.
        /// </summary>
        private void button86_Click(object sender, EventArgs e)
        {
            this.sDictDp = string.Empty;
            bool flag = false;
            if (this.rbEnR.Checked)
            {
                this.sDictDp = this.sDictDp + "#ar-";
            }
            else if (this.rbRuE.Checked)
            {
                this.sDictDp = this.sDictDp + "#ra-";
            }
            else if (this.rbDeR.Checked)
            {
                this.sDictDp = this.sDictDp + "#dr-";
            }
            else if (this.rbRuD.Checked)
            {
                this.sDictDp = this.sDictDp + "#rd-";
            }
            if (this.sDictDp == string.Empty)
            {
                this.s = "Не выбран словарь в котором ищется слово!";
                MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                for (int i = 0; i < this.tableLayoutPanel7.Controls.Count; i++)
                {
                    if ((this.tableLayoutPanel7.Controls[i] as RadioButton).Checked)
                    {
                        this.s = this.tableLayoutPanel7.Controls[i].Tag.ToString().Trim();
                        if (this.s.Length == 1)
                        {
                            this.s = "0" + this.s;
                        }
                        this.sDictDp = this.sDictDp + this.s + "#";
                        flag = true;
                    }
                }
                if (!flag)
                {
                    this.s = "Не выбрана область словаря в которой ищется слово!";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.vTransAll(1);
                }
            }
        }

        /// <summary>
        /// Runs an exact-key lookup. viGde 0 reads rtbChange and writes rtbTrans, and any other
        /// value reads richTextBox8 and writes richTextBox7. The key is the trimmed input followed
        /// by sDictDp, so sDictDp must already hold the suffix built by the calling click handler.
        /// </summary>
        private void vTransAll(int viGde)
        {
            if (this.workDict == null)
            {
                this.s = "Не загружен словарь!";
                MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.s = string.Empty;
                // Only the first tab asks about unsaved edits, and only when fYesChange is set.
                // Answering No leaves both boxes and the flag untouched.
                if ((viGde == 0) && this.fYesChange)
                {
                    this.s = "Вы меняли текст в окне перевода. При выборе изменения пропадут! Продолжить??";
                    if (MessageBox.Show(this.s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                // The flag is cleared as soon as the lookup goes ahead, even if the word is then
                // missing, because the user has already accepted losing the edits.
                this.fYesChange = false;
                this.s = string.Empty;
                switch (viGde)
                {
                    case 0:
                        this.s = this.rtbChange.Text;
                        break;

                    default:
                        this.s = this.richTextBox8.Text;
                        break;
                }
                // Both result boxes are cleared whichever tab is used, so a failed lookup leaves
                // no stale translation on either tab.
                this.rtbTrans.Text = "";
                this.richTextBox7.Text = "";
                if (string.IsNullOrEmpty(this.s))
                {
                    this.s = "Вы не записали слово для поиска перевода!";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.s = this.s.Trim();
                    // Example: input " cat " with sDictDp "#ar-03#" gives the key "cat#ar-03#".
                    this.s = this.s + this.sDictDp;
                    // ContainsKey runs first, so Translate is called only with a key that is
                    // present in the table. An absent key shows a hint to add the word on the
                    // editing tab.
                    if (this.workDict.HashTable.ContainsKey(this.s))
                    {
                        this.s = this.workDict.Translate(this.s);
                        switch (viGde)
                        {
                            case 0:
                                this.rtbTrans.Text = this.s;
                                break;

                            default:
                                this.richTextBox7.Text = this.s;
                                break;
                        }
                    }
                    else
                    {
                        this.s = "В словаре нет записи о данном слове!";
                        this.s = this.s + "Вы можете добавить его в словарь - закладка \"Редактирование словарей\"!";
                        MessageBox.Show(this.s, "Возможности!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Pastes the clipboard text into rtbChange, trimmed and lower-cased, without running a
        /// lookup. Any exception is swallowed; if reading the clipboard throws, the box keeps its
        /// old text.
        /// </summary>
        private void button70_Click(object sender, EventArgs e)
        {
            try
            {
                this.s = Clipboard.GetText();
                if (!string.IsNullOrEmpty(this.s))
                {
                    // The null check guards Trim and ToLower. An empty result still replaces the
                    // box text.
                    this.s = this.s.Trim().ToLower();
                }
                this.rtbChange.Focus();
                this.rtbChange.Text = this.s;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlike button70_Click, the pasted text is used as it is, with no trim or lower-casing,
        /// and the prefix search runs at once.
        /// </summary>
        private void button134_Click(object sender, EventArgs e)
        {
            try
            {
                this.s = Clipboard.GetText();
                this.richTextBox8.Text = this.s;
                this.vTranslateInput();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every key release reruns the full prefix search, arrow and modifier keys included, so
        /// each one scans the whole table again.
        /// </summary>
        private void richTextBox8_KeyUp(object sender, KeyEventArgs e)
        {
            this.vTranslateInput();
        }

        /// <summary>
        /// Lists every key that starts with the input text, ignoring case, and optionally only keys
        /// containing the direction/area filter. The order is: the exact-length match first, then
        /// the shortest longer match, then the rest sorted by key. Codes in the keys are then
        /// swapped for readable names. The input is not trimmed, so a trailing space becomes part
        /// of the prefix.
        /// </summary>
        private void vTranslateInput()
        {
            int tag;
            int i;
            // The output is cleared first, so a missing dictionary or an empty input leaves an
            // empty box.
            this.richTextBox7.Text = string.Empty;
            if (this.workDict == null)
            {
                MessageBox.Show("Не загружен словарь, устраните!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                string sInput = this.richTextBox8.Text;
                if (!string.IsNullOrEmpty(sInput))
                {
                    // tag starts at 5, outside the 1–4 cases, so when no radio button is checked
                    // sFilter stays empty and there is no language filter.
                    tag = 5;
                    string sFilter = string.Empty;
                    // Controls are filtered by exact type name, so labels or other controls in
                    // tbLpLang are skipped. The first checked radio button found decides the
                    // direction.
                    for (i = 0; i < this.tbLpLang.Controls.Count; i++)
                    {
                        if ((this.tbLpLang.Controls[i].GetType().Name == "RadioButton") && (this.tbLpLang.Controls[i] as RadioButton).Checked)
                        {
                            // The Tag must hold an integer. A value outside 1–4 leaves the
                            // direction filter empty, just like no selection.
                            tag = Convert.ToInt32(this.tbLpLang.Controls[i].Tag);
                            break;
                        }
                    }
                    switch (tag)
                    {
                        case 1:
                            sFilter = "#ar-";
                            break;

                        case 2:
                            sFilter = "#ra-";
                            break;

                        case 3:
                            sFilter = "#dr-";
                            break;

                        case 4:
                            sFilter = "#rd-";
                            break;
                    }
                    // 9 lies outside the 1–8 area cases, so no area code is added when no area
                    // button is checked. Example: direction tag 1 and area tag 3 give "#ar-03#";
                    // an area alone gives "03#", which matches that area in any direction.
                    tag = 9;
                    for (i = 0; i < this.tableLayoutPanel7.Controls.Count; i++)
                    {
                        if ((this.tableLayoutPanel7.Controls[i].GetType().Name == "RadioButton") && (this.tableLayoutPanel7.Controls[i] as RadioButton).Checked)
                        {
                            tag = Convert.ToInt32(this.tableLayoutPanel7.Controls[i].Tag);
                            break;
                        }
                    }
                    switch (tag)
                    {
                        case 1:
                            sFilter = sFilter + "01#";
                            break;

                        case 2:
                            sFilter = sFilter + "02#";
                            break;

                        case 3:
                            sFilter = sFilter + "03#";
                            break;

                        case 4:
                            sFilter = sFilter + "04#";
                            break;

                        case 5:
                            sFilter = sFilter + "05#";
                            break;

                        case 6:
                            sFilter = sFilter + "06#";
                            break;

                        case 7:
                            sFilter = sFilter + "07#";
                            break;

                        case 8:
                            sFilter = sFilter + "08#";
                            break;
                    }
                    // A SortedList keeps its entries in key order with the default comparer, so
                    // the tail of the output is alphabetical whatever order the hashtable
                    // enumerates in.
                    SortedList slLonger = new SortedList();
                    // viShortest starts at int.MaxValue so the first longer match is always taken
                    // as the shortest so far. After that, a shorter match moves the old sShortest
                    // into the sorted list and takes its place.
                    int viShortest = int.MaxValue;
                    string sExact = string.Empty;
                    string sShortest = string.Empty;
                    string sValue = string.Empty;
                    // Collects prefix matches into up to three groups: sExact holds the last key
                    // whose length equals the input, sShortest the shortest longer key seen so far,
                    // and slLonger every other longer key. When sFilter is not empty, a key also
                    // has to contain it to count.
                    foreach (DictionaryEntry entry in this.workDict.HashTable)
                    {
                        string sKey = (string)entry.Key;
                        // Keys shorter than the input are skipped, so Substring(0, sInput.Length)
                        // below never runs past the end of the key.
                        if (sKey.Length >= sInput.Length)
                        {
                            // An equal-length key matches only if it is the input itself, ignoring
                            // case. Its text and whatever key search parts sFilter holds take up
                            // the same span, so a key with a suffix will not also contain sFilter here.
                            if (sKey.Length == sInput.Length)
                            {
                                if (sFilter == string.Empty)
                                {
                                    if (sKey.Substring(0, sInput.Length).ToUpper() == sInput.ToUpper())
                                    {
                                        // Exact entries join key and value with ";" and three
                                        // spaces. Shortest entries use two spaces, and list
                                        // entries have no semicolon at all.
                                        sExact = sKey + ";   " + (string)entry.Value;
                                    }
                                }
                                else if (sKey.Contains(sFilter) && (sKey.Substring(0, sInput.Length).ToUpper() == sInput.ToUpper()))
                                {
                                    sExact = sKey + ";   " + (string)entry.Value;
                                }
                            }
                            else if (viShortest > sKey.Length)
                            {
                                // On the first longer match there is no previous sShortest to move
                                // into the list, so it is only recorded.
                                if (viShortest == int.MaxValue)
                                {
                                    if (sKey.Substring(0, sInput.Length).ToUpper() == sInput.ToUpper())
                                    {
                                        if (sFilter == string.Empty)
                                        {
                                            // The first longer match is stored with ";  " so it
                                            // can later be split back into key and value if a
                                            // shorter match displaces it.
                                            sShortest = sKey + ";  " + (string)entry.Value;
                                            viShortest = sKey.Length;
                                        }
                                        else if (sKey.Contains(sFilter))
                                        {
                                            sShortest = sKey + ";  " + (string)entry.Value;
                                            viShortest = sKey.Length;
                                        }
                                    }
                                }
                                else if (sFilter == string.Empty)
                                {
                                    if (sKey.Substring(0, sInput.Length).ToUpper() == sInput.ToUpper())
                                    {
                                        // sShortest was built as key + ";  " + value, so it splits
                                        // at the first ';'. If the key itself held a ';', the split
                                        // would fall inside the key instead.
                                        this.s1 = sShortest.Substring(0, sShortest.IndexOf(";"));
                                        // Example: sShortest "cats#ar-01#;  кошки" splits into s1
                                        // "cats#ar-01#" and sValue "  кошки", and the Trim below
                                        // leaves "кошки". Worked run for input "cat": the
                                        // hashtable may yield "cattle#ar-01#" first, which becomes
                                        // the shortest at length 13. Then "cat#ar-01#" at length
                                        // 10 pushes it into the list and takes its place. Then
                                        // "cats#ar-01#" at length 11 goes straight to the list.
                                        sValue = sShortest.Substring(sShortest.IndexOf(";") + 1, (sShortest.Length - sShortest.IndexOf(";")) - 1);
                                        slLonger.Add(this.s1, sValue.Trim());
                                        sShortest = sKey + ";  " + (string)entry.Value;
                                        viShortest = sKey.Length;
                                    }
                                }
                                else if (sKey.Contains(sFilter) && (sKey.Substring(0, sInput.Length).ToUpper() == sInput.ToUpper()))
                                {
                                    this.s1 = sShortest.Substring(0, sShortest.IndexOf(";"));
                                    sValue = sShortest.Substring(sShortest.IndexOf(";") + 1, (sShortest.Length - sShortest.IndexOf(";")) - 1);
                                    slLonger.Add(this.s1, sValue.Trim());
                                    sShortest = sKey + ";  " + (string)entry.Value;
                                    viShortest = sKey.Length;
                                }
                            }
                            else if (sFilter == string.Empty)
                            {
                                if (sKey.Substring(0, sInput.Length).ToUpper() == sInput.ToUpper())
                                {
                                    // A longer key that is not shorter than viShortest goes
                                    // straight into the sorted list, so the output is ordered by
                                    // key string and not by length.
                                    slLonger.Add(sKey, (string)entry.Value);
                                }
                            }
                            else if (sKey.Contains(sFilter) && (sKey.Substring(0, sInput.Length).ToUpper() == sInput.ToUpper()))
                            {
                                slLonger.Add(sKey, (string)entry.Value);
                            }
                        }
                    }
                    // Each group is followed by a line holding the separator, so every entry
                    // stands on its own block.
                    StringBuilder sbResult = new StringBuilder();
                    StringBuilder sbSeparator = new StringBuilder();
                    // The separator is sDelimiter3 repeated viNumRepeat times: "-" and 5 give
                    // "-----". Zero or a negative count leaves an empty line.
                    for (i = 0; i < this.viNumRepeat; i++)
                    {
                        sbSeparator.Append(this.sDelimiter3);
                    }
                    if (!string.IsNullOrEmpty(sExact))
                    {
                        sbResult.Append(sExact + Environment.NewLine + sbSeparator.ToString() + Environment.NewLine);
                    }
                    if (!string.IsNullOrEmpty(sShortest))
                    {
                        sbResult.Append(sShortest + Environment.NewLine + sbSeparator.ToString() + Environment.NewLine);
                    }
                    foreach (DictionaryEntry entry in slLonger)
                    {
                        sbResult.Append(entry.Key + "   " + entry.Value + Environment.NewLine + sbSeparator.ToString() + Environment.NewLine);
                    }
                    string sResult = sbResult.ToString();
                    // The direction codes are replaced first, and then "-NN#" becomes the area
                    // name from vsrgAreas. Example: "cat#ar-01#;  кошка" becomes "cat (Англо -
                    // Русский словарь " + vsrgAreas[0] + ") ;  кошка". vsrgAreas must have at
                    // least eight entries.
                    sResult = sResult.Replace("#ar", " (Англо - Русский словарь ");
                    sResult = sResult.Replace("#ra", " (Русско - Английский словарь ");
                    sResult = sResult.Replace("#dr", " (Немецко - Русский словарь словарь ");
                    sResult = sResult.Replace("#rd", " (Русско - Немецкий словарь ");
                    sResult = sResult.Replace("-01#", this.vsrgAreas[0] + ") ");
                    sResult = sResult.Replace("-02#", this.vsrgAreas[1] + ") ");
                    sResult = sResult.Replace("-03#", this.vsrgAreas[2] + ") ");
                    sResult = sResult.Replace("-04#", this.vsrgAreas[3] + ") ");
                    sResult = sResult.Replace("-05#", this.vsrgAreas[4] + ") ");
                    sResult = sResult.Replace("-06#", this.vsrgAreas[5] + ") ");
                    sResult = sResult.Replace("-07#", this.vsrgAreas[6] + ") ");
                    sResult = sResult.Replace("-08#", this.vsrgAreas[7] + ") ");
                    this.richTextBox7.Text = sResult;
                }
            }
        }

        /// <summary>
        /// The chosen colour is kept in a field as well as applied. A cancelled dialog changes
        /// neither the field nor the panel.
        /// </summary>
        private void colorback_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objBackColorEquals = this.colorDialog1.Color;
                this.tableLayoutPanel1.BackColor = this.objBackColorEquals;
            }
        }

        private void colorBackPazzl_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objBackColorButton = this.colorDialog1.Color;
                this.vGhangeColorButton();
            }
        }

        /// <summary>
        /// Applies the stored colour to a fixed list of eight buttons. Any button not named here
        /// keeps its own colour.
        /// </summary>
        private void vGhangeColorButton()
        {
            this.button1.BackColor = this.objBackColorButton;
            this.button2.BackColor = this.objBackColorButton;
            this.button3.BackColor = this.objBackColorButton;
            this.button4.BackColor = this.objBackColorButton;
            this.button5.BackColor = this.objBackColorButton;
            this.button8.BackColor = this.objBackColorButton;
            this.button9.BackColor = this.objBackColorButton;
            this.button10.BackColor = this.objBackColorButton;
        }

        private void forecolorlabel_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objForeColorLabel = this.colorDialog1.Color;
                this.vGhangeForeColorLabel();
            }
        }

        /// <summary>
        /// Text colour goes to the same eight buttons plus two labels and three check boxes, all
        /// named one by one.
        /// </summary>
        private void vGhangeForeColorLabel()
        {
            this.button1.ForeColor = this.objForeColorLabel;
            this.button2.ForeColor = this.objForeColorLabel;
            this.button3.ForeColor = this.objForeColorLabel;
            this.button4.ForeColor = this.objForeColorLabel;
            this.button5.ForeColor = this.objForeColorLabel;
            this.button8.ForeColor = this.objForeColorLabel;
            this.button9.ForeColor = this.objForeColorLabel;
            this.button10.ForeColor = this.objForeColorLabel;
            this.label3.ForeColor = this.objForeColorLabel;
            this.label6.ForeColor = this.objForeColorLabel;
            this.checkBox1.ForeColor = this.objForeColorLabel;
            this.checkBox2.ForeColor = this.objForeColorLabel;
            this.checkBox3.ForeColor = this.objForeColorLabel;
        }

        private void colortext1_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objColorText1 = this.colorDialog1.Color;
                this.vGhangeColorText1();
            }
        }

        /// <summary>
        /// These four boxes share one text colour. The colortext2 and colortext3 settings cover the
        /// translation boxes on each tab.
        /// </summary>
        private void vGhangeColorText1()
        {
            this.richTextBox1.ForeColor = this.objColorText1;
            this.richTextBox2.ForeColor = this.objColorText1;
            this.richTextBox3.ForeColor = this.objColorText1;
            this.richTextBox4.ForeColor = this.objColorText1;
        }

        private void colortext2_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objColorText2 = this.colorDialog1.Color;
                this.vGhangeColorText2();
            }
        }

        private void vGhangeColorText2()
        {
            this.rtbTrans.ForeColor = this.objColorText2;
            this.rtbChange.ForeColor = this.objColorText2;
        }

        private void colortext3_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objColorText3 = this.colorDialog1.Color;
                this.vGhangeColorText3();
            }
        }

        private void vGhangeColorText3()
        {
            this.richTextBox7.ForeColor = this.objColorText3;
            this.richTextBox8.ForeColor = this.objColorText3;
        }

        private void forecolordic_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objForeColorDict = this.colorDialog1.Color;
                this.vGhangeColorLabelDict();
            }
        }

        private void forecolordct_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objForeColorDct = this.colorDialog1.Color;
                this.vGhangeColorLabelDct();
            }
        }

        /// <summary>
        /// Only the panel's direct children are touched; controls nested in inner containers are
        /// not. Matching is by exact type name, so derived types such as RadioButton do not count
        /// as "Button".
        /// </summary>
        private void vGhangeColorLabelDct()
        {
            for (int index = 0; index < this.tableLayoutPanel4.Controls.Count; index++)
            {
                // The three checks are separate ifs, but a control has one type name, so at most
                // one assignment runs for each control.
                if (this.tableLayoutPanel4.Controls[index].GetType().Name == "Button")
                {
                    this.tableLayoutPanel4.Controls[index].ForeColor = this.objForeColorDct;
                }
                if (this.tableLayoutPanel4.Controls[index].GetType().Name == "Label")
                {
                    this.tableLayoutPanel4.Controls[index].ForeColor = this.objForeColorDct;
                }
                if (this.tableLayoutPanel4.Controls[index].GetType().Name == "CheckBox")
                {
                    this.tableLayoutPanel4.Controls[index].ForeColor = this.objForeColorDct;
                }
            }
        }

        private void vGhangeColorLabelDict()
        {
            for (int index = 0; index < this.tableLayoutPanel2.Controls.Count; index++)
            {
                if (this.tableLayoutPanel2.Controls[index].GetType().Name == "Button")
                {
                    this.tableLayoutPanel2.Controls[index].ForeColor = this.objForeColorDict;
                }
                if (this.tableLayoutPanel2.Controls[index].GetType().Name == "Label")
                {
                    this.tableLayoutPanel2.Controls[index].ForeColor = this.objForeColorDict;
                }
                if (this.tableLayoutPanel2.Controls[index].GetType().Name == "CheckBox")
                {
                    this.tableLayoutPanel2.Controls[index].ForeColor = this.objForeColorDict;
                }
            }
        }

        private void colorFramework_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objBackColorDict = this.colorDialog1.Color;
                this.tableLayoutPanel2.BackColor = this.objBackColorDict;
            }
        }

        private void colorpandct_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objBackColorDct = this.colorDialog1.Color;
                this.tableLayoutPanel4.BackColor = this.objBackColorDct;
            }
        }

        private void colorChapter_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objBackColorDictButton = this.colorDialog1.Color;
                this.vGhangeColorButtonDict();
            }
        }

        /// <summary>
        /// Only back colours of controls whose type name is exactly "Button" change here. The panel
        /// itself is coloured by colorFramework_Click.
        /// </summary>
        private void vGhangeColorButtonDict()
        {
            for (int index = 0; index < this.tableLayoutPanel2.Controls.Count; index++)
            {
                if (this.tableLayoutPanel2.Controls[index].GetType().Name == "Button")
                {
                    this.tableLayoutPanel2.Controls[index].BackColor = this.objBackColorDictButton;
                }
            }
        }

        private void colordctbutton_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.objBackColorDctButton = this.colorDialog1.Color;
                this.vGhangeColorButtonDct();
            }
        }

        private void vGhangeColorButtonDct()
        {
            for (int index = 0; index < this.tableLayoutPanel4.Controls.Count; index++)
            {
                if (this.tableLayoutPanel4.Controls[index].GetType().Name == "Button")
                {
                    this.tableLayoutPanel4.Controls[index].BackColor = this.objBackColorDctButton;
                }
            }
        }

        /// <summary>
        /// Runs only when iGetAutority returns something other than 1. The new first separator is
        /// kept trimmed and handed to iRegistry(4). Example: "  ; " is stored as ";".
        /// </summary>
        private void button73_Click(object sender, EventArgs e)
        {
            if (this.iGetAutority() != 1)
            {
                bool flag = false;
                this.s = this.textBox52.Text;
                // Taken together, these checks reject null, empty and whitespace-only text. A
                // non-empty string that trims to empty sets the flag in the inner branch.
                if (!string.IsNullOrEmpty(this.s))
                {
                    this.s = this.s.Trim();
                    if (string.IsNullOrEmpty(this.s))
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    this.s = "Разделитель не может быть пустым символом или пробелом!";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // The text box is read and trimmed again instead of reusing s, but both give
                    // the same value.
                    this.sDelimiter1 = this.textBox52.Text.Trim();
                    this.iRegistry(4);
                }
            }
        }

        private void button69_Click(object sender, EventArgs e)
        {
            if (this.iGetAutority() != 1)
            {
                bool flag = false;
                this.s = this.textBox51.Text;
                if (!string.IsNullOrEmpty(this.s))
                {
                    this.s = this.s.Trim();
                    if (string.IsNullOrEmpty(this.s))
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    this.s = "Разделитель не может быть пустым символом или пробелом!";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.sDelimiter2 = this.textBox51.Text.Trim();
                    this.iRegistry(3);
                    // button24's caption is updated so it shows the current second separator after
                    // saving.
                    this.button24.Text = this.sDelimiter2;
                }
            }
        }

        private void button75_Click(object sender, EventArgs e)
        {
            if (this.iGetAutority() != 1)
            {
                bool flag = false;
                this.s = this.textBox53.Text;
                if (!string.IsNullOrEmpty(this.s))
                {
                    this.s = this.s.Trim();
                    if (string.IsNullOrEmpty(this.s))
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    this.s = "Разделитель не может быть пустым символом или пробелом!";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.sDelimiter3 = this.textBox53.Text.Trim();
                    this.iRegistry(5);
                }
            }
        }

        private void textBox54_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every non-digit key except Backspace. Pasted text is not filtered, so
            // button76 still guards the parse.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Parses the repeat count for the separator line, then stores it with iRegistry(6). Pasted
        /// text bypasses the KeyPress filter, so "", "abc" or a value beyond int range throws. The
        /// catch turns that into the error message.
        /// </summary>
        private void button76_Click(object sender, EventArgs e)
        {
            if (this.iGetAutority() != 1)
            {
                this.s = this.textBox54.Text;
                bool flag = false;
                try
                {
                    // viNumRepeat is set before iRegistry runs, so if iRegistry throws, the new
                    // count is already in use although the error is shown. A pasted "-3" parses
                    // and gives an empty separator.
                    this.viNumRepeat = int.Parse(this.s.Trim());
                    this.iRegistry(6);
                }
                catch (Exception)
                {
                    flag = true;
                }
                if (flag)
                {
                    this.s = "Число разделителей задано не верно!";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void button72_Click(object sender, EventArgs e)
        {
            this.vClearDic();
        }

        private void button136_Click(object sender, EventArgs e)
        {
            this.vClearDic();
        }

        /// <summary>
        /// Both tabs' text boxes are cleared before the question, so they stay empty even if the
        /// user declines. Declining returns before the captions are reset, while a Yes or an empty
        /// dictionary resets both captions to their load texts.
        /// </summary>
        private void vClearDic()
        {
            this.rtbTrans.Text = "";
            this.rtbChange.Text = "";
            this.richTextBox7.Text = "";
            this.richTextBox8.Text = "";
            // Setting workDict to null is how the rest of the form knows no dictionary is loaded;
            // every lookup checks it.
            if (this.workDict != null)
            {
                if (MessageBox.Show("Вы действительно хотите выгрузить словарь из памяти!", "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                this.workDict = null;
                this.label8.Text = "Словарь выгружен из памяти!";
                this.label11.Text = "Словарь выгружен из памяти!";
            }
            else
            {
                this.s = "Словарь не загружен - выгружать нечего!";
                MessageBox.Show(this.s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.label8.Text = "";
                this.label11.Text = "";
            }
            this.button56.Text = "Загрузить проверенный словарь для редактирования";
            this.button119.Text = "Загрузить словарь для поиска";
        }

        /// <summary>
        /// Clears both tabs' text boxes but leaves the dictionary loaded and the captions
        /// unchanged.
        /// </summary>
        private void button78_Click(object sender, EventArgs e)
        {
            this.rtbTrans.Text = "";
            this.rtbChange.Text = "";
            this.richTextBox7.Text = "";
            this.richTextBox8.Text = "";
        }

        /// <summary>
        /// Login gets this form through myFormParent and reuses its icon. ShowDialog blocks until
        /// the dialog closes.
        /// </summary>
        private void inputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Login login = new Login {
                myFormParent = this,
                Icon = this.Icon
            };
            login.ShowDialog();
        }

        /// <summary>
        /// Sets fAddLogin and starts timer1. The work that follows happens in the timer's handler,
        /// not here.
        /// </summary>
        internal void vAddLogins()
        {
            this.fAddLogin = true;
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, but only the check is handled.
        /// Unchecking inside the handler fires it again with Checked false, which does nothing.
        /// Users without a role, or with any role other than the two editor roles, have the choice
        /// undone at once.
        /// </summary>
        private void rbO1_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                if (string.IsNullOrEmpty(SessionRole))
                {
                    (sender as RadioButton).Checked = false;
                    this.s = "Для начала работы Вам необходимо пройти авторизацию - Меню File подменю Авторизация пользователя (ALT+A)";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if ((SessionRole == "ADMIN") || (SessionRole == "РЕДАКТОР"))
                {
                    // The login "ADMIN" skips the area check entirely. Other users, even those
                    // with the ADMIN role, are checked against their row.
                    if (SessionLogin != "ADMIN")
                    {
                        int viArea = int.Parse((sender as RadioButton).Tag.ToString());
                        includeclass iclass = new includeclass(this.sCurDir + @"\firma.mdb");
                        // Doubling single quotes keeps a login such as O'Neil inside the SQL
                        // literal as O''Neil. A null login is sent as an empty string.
                        string sqlSource = "select * from users where Логин='" + (SessionLogin ?? string.Empty).Replace("'", "''") + "'";
                        this.s = string.Empty;
                        DataRow[] dataRowArray = iclass.drReaBD(sqlSource);
                        if ((dataRowArray != null) && (dataRowArray.Length > 0))
                        {
                            foreach (DataRow row in dataRowArray)
                            {
                                this.s = row["Области"].ToString();
                                // The Области column is matched as ";N;". A value like ";1;3;"
                                // allows areas 1 and 3, so it must begin and end with ";" for its
                                // first and last areas to match. Every returned row must contain
                                // the area, or the choice is undone.
                                this.s1 = ";" + viArea.ToString() + ";";
                                if (!this.s.Contains(this.s1))
                                {
                                    this.s = "Извините, но вам не предоставлена возможность редактировать словарь в данной Области";
                                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    (sender as RadioButton).Checked = false;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            this.s = "Ошибка выбора параметра Области";
                            MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else
                {
                    (sender as RadioButton).Checked = false;
                    this.s = "Извините, но данная возможность доступна только для пользователей с правами Администратор и Редактор";
                    MessageBox.Show(this.s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Re-enables the add, change and delete buttons; internal, so other classes in the
        /// assembly can call it.
        /// </summary>
        internal void vSetAntiBlock()
        {
            this.butAdd.Enabled = true;
            this.butChange.Enabled = true;
            this.butDelet.Enabled = true;
        }

        private void addWordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.vAddWord();
        }

        /// <summary>
        /// Runs the prefix search whenever rbEnR gains or loses its check, so the list follows the
        /// chosen direction.
        /// </summary>
        private void rbEnR_CheckedChanged(object sender, EventArgs e)
        {
            this.vTranslateInput();
        }

        /// <summary>
        /// Disposes the designer's components container when the form is disposed explicitly, then
        /// lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
