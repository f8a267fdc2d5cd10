using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word; // для работы с документами типа doc и рассширениями работы с буфером Ворд
using po = ts_proc; // системные процедуры помощи

namespace MasterDictionaries
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Загружает текстовый словарь
        /// </summary>
        /// <param name="viType">0 - не очищать рабочий словарь, 1 - очистить</param>
        private void vLoadDicTxt(int viType)
        {
            // s and s1 are form-level fields reused as scratch strings; this method overwrites
            // them, so callers must not rely on their values after it runs.
            s = string.Empty;
            s1 = string.Empty;
            // 1) Загрузка любого переводного текстового словаря для работы активного пользователя со словарем
            int viReload = 0;
            // sLines holds the split lines of the loaded file; it stays null when the load is cancelled
            // or no encoding is chosen, since those paths return before the split.
            string[] sLines = null; // обнуляем массив слов для перевода
            // The reload offer appears only when a previous file name is remembered and that file
            // still exists; otherwise the open dialog is always shown.
            if (!string.IsNullOrEmpty(sFileNameTxt) && File.Exists(sFileNameTxt)) // если была предыдущая загрузка словаря то предлагаем загрузить его снова
            {
                if (MessageBox.Show("Вы загружалли последним словарь .txt" + "\n" + sFileNameTxt + "\n" + " Загрузить его снова?", "Вопрос", // если загружать будут тот же словарь предлагаем взять последнего
                     MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                     MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    viReload = 1;
                }
            }
            if (viReload == 1) // загружать будут тот же словарь берем последнего 
            {
                // Reusing the remembered file skips the dialog, so sDirStartTxt and the stored
                // settings are left as they were.
                sFileNameAll = sFileNameTxt;
            }
            else // загружать будут другой словарь находим его в диалоге
            {

                openFileDialog1.Filter =
                      "txt файлы (*.txt)|*.txt";
                openFileDialog1.InitialDirectory = sDirStartTxt;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    sFileNameAll = openFileDialog1.FileName; // получаем имя загружаемого файла
                    sFileNameTxt = sFileNameAll; // запоминаем имя загружаемого файла на сеанс
                    sDirStartTxt = Path.GetDirectoryName(sFileNameAll);
                    // iRegistry(7) runs only after a new file is picked in the dialog, so the
                    // start directory remembered for the next session follows that choice.
                    iRegistry(7); // запоминаем новые настройки в регистре
                }
                else // выбор словаря для загрузки отменен
                {
                    // A cancelled dialog leaves workDict untouched even when viType is 1, because
                    // the return comes before the dictionary is recreated.
                    button56.Text = "Загрузить словарь для редактирования"; // вывод информации на кнопку если ничего не загружено
                    return;
                }
            }
            Encoding enc = null;
            // checkBox6 is tested before checkBox7, so if both were ticked Unicode would win; the
            // CheckedChanged handlers keep at most one of them ticked.
            if (checkBox6.Checked)  // задаем кодировку Unicode
            {
                enc = Encoding.Unicode;
            }
            else if (checkBox7.Checked) // задаем кодировку Windows-1251
            {
                // Encoding.Default is the system ANSI code page on .NET Framework, so the 1251
                // reading holds only on machines whose code page is 1251.
                enc = Encoding.Default;
            }
            else
            {
                // With neither encoding box ticked the method returns silently: nothing is read
                // and no message is shown.
                return;
            }
            //загружаем словарь 
            StringBuilder sb = new StringBuilder();
            int viN = 0; // счетчик загруженных строк словаря
            using (FileStream str = new FileStream(sFileNameAll, FileMode.Open, FileAccess.Read))
            {
                using (StreamReader r = new StreamReader(str, enc))
                {
                    viN = 0;
                    // Peek returns -1 at end of stream; a test of > 0 would also stop early on a
                    // character with code 0, which does not happen in normal text.
                    while (r.Peek() > 0) // читаем  файл построчно
                    {
                        // "@&&@" marks the line ends in one long string; a line that itself
                        // contained "@&&@" would be split into an extra piece later.
                        sb.Append(r.ReadLine().Trim() + "@&&@"); // перегоняем его в редактор
                        viN++;
                    }
                }
            }
            // если только начинаем создавать рабочи словарь
            if (viType == 1)
            {
                // The dictionary is replaced only when viType is 1; with 0 the pairs are merged
                // into the existing workDict, and that throws if workDict is null.
                workDict = new Dictionary();
            }
            // разбиаем загруженную строку (в массиве хранится каждое слово и его перевод)
            Regex reg = new Regex("@&&@"); // задаем разделитель
            bool fReplay = false;
            try
            {
                // The count limit viN makes the last piece carry the trailing "@&&@". With 3 lines
                // the string is "a@&&@b@&&@c@&&@"; a limit of 3 gives "a", "b", "c@&&@", so the
                // marker is removed again further down.
                sLines = reg.Split(sb.ToString(), viN); // формируем массив из рабочей строки на основании разделителя
                string sOld = string.Empty; // строка для имеющегося в словаре перевода
                // если есть что то в массиве
                if (sLines.Length == viN) // поверяем что то загрузили
                {
                    viDemo = 0; // обнуляем количество записей для демо варианта
                    for (int i = 0; i < sLines.Length; i++)
                    {
                        s1 = sLines[i];
                        // Lines without sDelimiter1 are skipped, so they count toward neither the
                        // dictionary nor the demo limit.
                        if (s1.Contains(sDelimiter1)) // если строка не пустая рзабиваем строку с разделителем ### на слово и перевод
                        {
                            int pos = s1.IndexOf(sDelimiter1);
                            s = s1.Substring(0, pos);
                            // The cut after pos + 1 drops only one character, so it splits cleanly
                            // only if sDelimiter1 is one character long; with a longer delimiter
                            // the rest of it stays at the start of the translation.
                            s1 = s1.Substring(pos + 1, s1.Length - pos - 1);
                            // This removes the "@&&@" left on the last piece by the count-limited
                            // split.
                            s1 = s1.Replace("@&&@", ""); // убираем строку
                            // добавляем слово и его перевод для каждой пары в рабочий словарь
                            if (workDict.Contains(s)) // попытка добавить уже имеющийся во вновь загружаемом словаре ключ
                            {
                                sOld = workDict.Translate(s); // получаем перевод по ключу
                                // For a duplicate key the longer translation is kept; if the two
                                // are the same length, the first one loaded stays.
                                if (sOld.Length < s1.Length) // имеющийся перевод короче вновь загружаемого
                                {
                                    workDict.HashTable.Remove(s); // удаляем имеющийся короткий перевод
                                    workDict.Add(s, s1); // вносим более длинный перевод
                                }
                                // fReplay is set for every duplicate, whether or not the stored
                                // translation was replaced.
                                fReplay = true;
                            }
                            else // можно вносить пару слово-перевод в рабочий словарь
                            {
                                workDict.Add(s, s1);
                            }
                            // для демо версии
                            if (fDemo && viDemo > 498) // демо вариант
                            {
                                s = " Демоверсия допускает работу со словарем не более 500 записей!";
                                MessageBox.Show(s, "Ограничение!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                            viDemo++; // подсчитываем количество записей в словаре для демо варианта
                        }
                    }
                }
            }
            catch (Exception) // ошибка при добавлении слов в рабочий словарь
            {
                s = "Ошибка при добавлении слов в рабочий словарь: " + sFileNameAll;
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Duplicate keys end the method with an error box, so the size summary for a new
            // dictionary is never shown in that case even though the load finished.
            if (fReplay) // есть индикация того, что в словаре есть повторяющиеся слова (не добавлены длинные переводы)
            {
                s = "Ошибка при добавлении слов в рабочий словарь: " + sFileNameAll;
                s += " Словарь содержит \nповторяющиеся слова. Добавлено только слово, имееющее наиболее длинный перевод!";
                s += " \nРекомендуется проверить словарь на страничке \"Проверка словарей\"!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (viType == 1) // если только создаем рабочи словарь
            {
                s = "Загружен словарь объемом " + Convert.ToString(workDict.Count) + "слов.";
                MessageBox.Show(s, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// checkBox5/checkBox9, checkBox6/checkBox10 and checkBox7/checkBox11 are kept as mirrored
        /// pairs, and ticking one pair clears the other two. fBlock stops the handlers from running
        /// again while they change each other's boxes, and it is not cleared here: the timer and
        /// fBlockCheck release it later.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (fBlock) // если идет процедура изменения значения свойства из вне выходим не совершая действий
            {
                return;
            }
            if (checkBox5.Checked || checkBox9.Checked) // радиокнопка выбрана выбора языка словаря
            {
                fBlock = true; // ставим блокировку
                if (checkBox5.Checked)
                {
                    // Setting the partner box here fires its own CheckedChanged, which returns at
                    // once because fBlock is already true.
                    checkBox9.Checked = true; // устанавливаем второй переключатель в такое же состояние
                }
                if (checkBox9.Checked)
                {
                    checkBox5.Checked = true; // устанавливаем второй переключатель в такое же состояние
                }
                checkBox6.Checked = false; // сбрасываем второй и третий переключатели в ОТКЛЮЧЕННОЕ состояние
                checkBox7.Checked = false;
                checkBox10.Checked = false;
                checkBox11.Checked = false;
                if (workDict == null) // если не было предварительной загрузки словаря
                {
                    button56.Text = "Загрузить словарь для редактирования"; // вывод информации на кнопку если ничего не загружено
                    button119.Text = "Загрузить словарь для поиска";
                }
                // The one-second timer waits for the user to finish choosing before the block is
                // released; the handler that clears fBlock is the timer's own.
                timer1.Interval = 1000;
                timer1.Enabled = true; // запускаем процедуру задержки значений переключателей (после того как пользователь выбрал все элементы)
                fBlockCheck = true; // ставим блокировку
            }
        }
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (fBlock) // если идет процедура изменения значения свойства из вне выходим не совершая действий
            {
                return;
            }
            if (checkBox6.Checked || checkBox10.Checked) // радиокнопка выбрана выбора языка словаря
            {
                fBlock = true; // ставим блокировку
                if (checkBox6.Checked)
                {
                    checkBox10.Checked = true; // устанавливаем второй переключатель в такое же состояние
                }
                if (checkBox10.Checked)
                {
                    checkBox6.Checked = true; // устанавливаем второй переключатель в такое же состояние
                }
                checkBox5.Checked = false; // сбрасываем второй и третий переключатели в ОТКЛЮЧЕННОЕ состояние
                checkBox7.Checked = false;
                checkBox9.Checked = false;
                checkBox11.Checked = false;
                if (workDict == null) // если не было предварительной загрузки словаря
                {
                    button56.Text = "Загрузить словарь для редактирования"; // вывод информации на кнопку если ничего не загружено
                    button119.Text = "Загрузить словарь для поиска";
                }
                timer1.Interval = 1000;
                timer1.Enabled = true; // запускаем процедуру задержки значений переключателей (после того как пользователь выбрал все элементы)
                fBlockCheck = true; // ставим блокировку
            }
        }
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (fBlock) // если идет процедура изменения значения свойства из вне выходим не совершая действий
            {
                return;
            }
            if (checkBox7.Checked || checkBox11.Checked) // радиокнопка выбрана выбора языка словаря
            {
                fBlock = true; // ставим блокировку
                if (checkBox7.Checked)
                {
                    checkBox11.Checked = true; // устанавливаем второй переключатель в такое же состояние
                }
                if (checkBox11.Checked)
                {
                    checkBox7.Checked = true; // устанавливаем второй переключатель в такое же состояние
                }
                checkBox5.Checked = false; // сбрасываем второй и третий переключатели в ОТКЛЮЧЕННОЕ состояние
                checkBox6.Checked = false;
                checkBox9.Checked = false;
                checkBox10.Checked = false;
                if (workDict == null) // если не было предварительной загрузки словаря
                {
                    button56.Text = "Загрузить словарь для редактирования"; // вывод информации на кнопку если ничего не загружено
                    button119.Text = "Загрузить словарь для поиска";
                }
                timer1.Interval = 1000;
                timer1.Enabled = true; // запускаем процедуру задержки значений переключателей (после того как пользователь выбрал все элементы)
                fBlockCheck = true; // ставим блокировку
            }
        }
        /// <summary>
        /// Deleting is allowed only for ADMIN and РЕДАКТОР; КОРРЕКТОР may change and add entries
        /// but not delete them.
        /// </summary>
        private void button13_Click(object sender, EventArgs e) // Удаление записи о слове из словаря
        {
            string s = string.Empty; // обнуляем переменную сообщений
            if (string.IsNullOrEmpty(SessionRole))
            {
                s = "Для начала работы Вам необходимо пройти авторизацию - Меню File подменю Авторизация пользователя (ALT+A)";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (SessionRole != "ADMIN" && SessionRole != "РЕДАКТОР")
            {
                s = "Извините, но данная возможность доступна только для пользователей с правами Администратор и Редактор";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            s = string.Empty; // обнуляем переменную сообщений
            if (workDict == null)
            {
                s = "Не загружен словарь, устраните!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Stored keys have the form word + "#xx-" + two-digit word class + "#". For example,
            // "cat" with rbL1 and Tag 3 gives "cat#ar-03#". Delete, change and add all build this
            // suffix the same way, so any change to its format must be made in all three.
            sDictDp = string.Empty; // обнуляем рабочую строку ключевых работ
            bool flag = false; // нет информации о выбранном типе словаря
            if (rbL1.Checked)
            {
                // rbL1 to rbL4 are tested with else-if, so only the first checked one is used.
                sDictDp += "#ar-"; // записываем ключ словаря анг-рус
            }
            else if (rbL2.Checked)
            {
                sDictDp += "#ra-"; // записываем ключ словаря рус-анг
            }
            else if (rbL3.Checked)
            {
                sDictDp += "#dr-"; // записываем ключ словаря нем-рус
            }
            else if (rbL4.Checked)
            {
                sDictDp += "#rd-"; // записываем ключ словаря рус-нем
            }
            if (sDictDp == string.Empty) // выходим если нет задания на работу со словарем
            {
                s = "Не выбран словарь в которай будут вномиться изменения!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int k;
            // Every control in tableLayoutPanel5 must be a RadioButton with a non-null Tag; any
            // other control makes the cast yield null and throws here.
            for (k = 0; k < tableLayoutPanel5.Controls.Count; k++) // ищем можно ли работать с названием рода слова
            {
                if ((tableLayoutPanel5.Controls[k] as RadioButton).Checked) // ищем включенный элемент
                {
                    s = tableLayoutPanel5.Controls[k].Tag.ToString().Trim();
                    // A one-character Tag is padded with a zero so the word class always takes two
                    // characters, for example "7" becomes "07". Longer tags are used unchanged.
                    if (s.Length == 1)
                    {
                        s = "0" + s;
                    }
                    // If several panel buttons were checked, each would add its own segment to the
                    // key; radio buttons in one container normally allow only one checked.
                    sDictDp = sDictDp + s + "#"; // либо учитываем признак рода слова для текущей записи
                    flag = true;
                }
            }
            if (!flag) // виходим если нет признака рода слова
            {
                s = "Не выбрана область словаря в которую будут вноситься изменения!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The word is trimmed but its case is kept, while iWriteNew stores keys in lower case,
            // so a word typed with capitals will not match an entry added through the form.
            s = rtbChange.Text; // получаем переводимое слово
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Trim();

            }
            else // выЫходим если не задано переводимое слово
            {
                s = "Вы не записали переводимое слово, запись о котором Вы хотите удалить!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // получили переводимое слово
            // готовимся к удалению из словаря   
            int pre = workDict.HashTable.Count; // фиксируем количество слов в словаре перед попыткой удаления
            // Hashtable.Remove does nothing when the key is missing, so comparing the counts
            // before and after is the only sign that the entry was found.
            workDict.HashTable.Remove(s + sDictDp); // удаляем указанное слово из словаря созданного из textbox
            int post = workDict.HashTable.Count; // фиксируем количество слов в словаре после попытки удаления
            if (pre == post) // попытка удаления не удалась
            {
                s = "Запись не удалена из загруженного словаря! Возможно в этом словаре ее нет!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            s = "Запись удалена из загруженного словаря!\n Не забудьте сохранить словарь при закрытии программы!";
            MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            rtbTrans.Text = ""; // очищаем обе строки чтоб показать, что запись удалена
            rtbChange.Text = "";
        }
        /// <summary>
        /// Changing an entry is allowed for ADMIN, РЕДАКТОР and КОРРЕКТОР; the key suffix is built
        /// the same way as in the delete handler.
        /// </summary>
        private void button15_Click(object sender, EventArgs e) // изменение записи в словаре
        {
            if (string.IsNullOrEmpty(SessionRole))
            {
                s = "Для начала работы Вам необходимо пройти авторизацию - Меню File подменю Авторизация пользователя (ALT+A)";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (SessionRole != "ADMIN" && SessionRole != "РЕДАКТОР" && SessionRole != "КОРРЕКТОР")
            {
                s = "Извините, но данная возможность доступна только для пользователей с правами , Редактор и КОРРЕКТОР";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            sDictDp = string.Empty; // обнуляем рабочую строку ключевых работ
            bool flag = false; // нет информации о выбранном типе словаря
            if (rbL1.Checked)
            {
                sDictDp += "#ar-"; // записываем ключ словаря анг-рус
            }
            else if (rbL2.Checked)
            {
                sDictDp += "#ra-"; // записываем ключ словаря рус-анг
            }
            else if (rbL3.Checked)
            {
                sDictDp += "#dr-"; // записываем ключ словаря нем-рус
            }
            else if (rbL4.Checked)
            {
                sDictDp += "#rd-"; // записываем ключ словаря рус-нем
            }
            if (sDictDp == string.Empty) // выходим если не выбран язык словаря для добавления записи
            {
                s = "Не выбран словарь в которай будут вномиться изменения!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // проверяем включен ли признак рода слова
            int k;
            for (k = 0; k < tableLayoutPanel5.Controls.Count; k++) // ищем можно ли работать с названием рода слова
            {
                if ((tableLayoutPanel5.Controls[k] as RadioButton).Checked) // ищем включенный элемент
                {
                    s = tableLayoutPanel5.Controls[k].Tag.ToString().Trim();
                    if (s.Length == 1)
                    {
                        s = "0" + s;
                    }
                    sDictDp = sDictDp + s + "#"; // либо учитываем признак рода слова для текущей записи
                    flag = true;
                }
            }
            if (!flag) // выходим если нет признака рода слова
            {
                s = "Не выбрана область словаря в которую будут вноситься изменения!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // iWriteAdd relies on sDictDp being set just above; it does not build the suffix
            // itself.
            iWriteAdd(0); // заносим информацию (0 значит заносим с контрольной распечаткой информации о заносе в словарь)
        }
        /// <summary>
        /// Replaces the translation of an existing key: the old entry is removed, then the new one
        /// is added. It returns 0 on success and 1 on failure. With viGde 0 messages are shown and
        /// a missing key is an error; with any other value it runs silently and adds the entry even
        /// if the key was not there.
        /// </summary>
        private int iWriteAdd(int viGde)
        {
            // 1) проверка правильной записи в textbox нужных данных
            string s = string.Empty; // обнуляем переменную сообщений
            if (workDict == null) // если не загружен словарь для работы выходим
            {
                s = "Не загружен словарь, устраните!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            bool flag2 = false; // нет информации о выбранном роде слова
            int k;
            for (k = 0; k < tableLayoutPanel5.Controls.Count; k++) // ищем можно ли работать с названием нужного рода слова
            {
                if ((tableLayoutPanel5.Controls[k] as RadioButton).Checked) // ищем включенный элемент
                {
                    flag2 = true;
                }
            }
            if (!flag2) // выходим при отсутствии информации о роде слова в редактируемом словаре
            {
                s = "Не выбрана область записи, которую вы хотите внести в словарь!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            //  проверяем выходим в случае ошибок
            flag2 = false; // нет информации о выбранном типе словаря
            int i;
            for (i = 0; i < tableLayoutPanel6.Controls.Count; i++) // ищем можно ли работать с названием типа словаря
            {
                if ((tableLayoutPanel6.Controls[i] as RadioButton).Checked) // ищем включенный элемент
                {
                    flag2 = true;
                }
            }
            if (!flag2) // выходим при отсутствии информации о языке в редактируемом словаре
            {
                s = "Не выбран язык словаря запись в который Вы хотите внести запись!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            // The key is trimmed but not lowered here, unlike iWriteNew, so it must match the
            // stored case exactly.
            s = rtbChange.Text; // получаем переводимое слово 
            s1 = string.Empty;
            flag2 = false;
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Trim();

            }
            else // выходим если не задано переводимое слово
            {
                flag2 = true;
            }
            s1 = rtbTrans.Text; // получаем слово или словосочетание из textbox
            if (!string.IsNullOrEmpty(s1))
            {
                s1 = s1.Trim();

            }
            else  // выходим если не задан перевод
            {
                flag2 = true;
            }
            if (flag2) // виходим если есть ошибки в ключевых полях
            {
                // With viGde 0 every failure is reported to the user; with any other value the
                // caller gets only the return code.
                if (viGde == 0) // нет необходимости в вызове про ошибках (происходит модификация перевода)
                {
                    s = "Не удалось изменить или добавить значения! В полях ввода есть ошибка или они пусты!";
                    MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return 1;
            }
            // 2 проверяем что слово добавляется в словарь

            int pre = workDict.Count; // фиксируем количество слов в словаре перед попыткой удаления
            // для того чтоб точно убедится, что запись удалена или отсутствует в словаре удаляем запись еще и по ключу (чтоб не попасть в исключение) 
            workDict.HashTable.Remove(s + sDictDp);
            int post = workDict.HashTable.Count; // фиксируем количество слов в словаре после попытки удаления
            // попытка удаления не удалась - слова в словаре нет - добавляем слово
            if (pre == post && viGde == 0)
            {
                s = "Не удалось изменить запись словаря!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            // добавляем указанное слово из словаря созданного из textbox
            workDict.Add(s + sDictDp, s1);
            post = workDict.Count; // фиксируем количество слов в словаре после попытки удаления
            // попытка добавления не удалась 
            if (pre != post)
            {
                if (viGde == 0) // нет необходимости в вызове про ошибках (происходит модификация перевода)
                {
                    s = "Не удалось изменить запись словаря!";
                    MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
            }
            else // Новое слово успешно добаблено в словарь !!!!
            {
                if (viGde == 0) // нет необходимости в вызове про ошибках (происходит модификация перевода)
                {
                    s = "Запись в словаре изменена, но словарь пока не сохранен!";
                    s += "\n Не забудьте сохранить словарь перед окончанием работы!";
                    MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return 0;
        }
        private void button6_Click(object sender, EventArgs e)// добавить слово
        {
            vAddWord();
        }
        private void vAddWord()// добавить слово
        {
            if (string.IsNullOrEmpty(SessionRole))
            {
                s = "Для начала работы Вам необходимо пройти авторизацию - Меню File подменю Авторизация пользователя (ALT+A)";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (SessionRole != "ADMIN" && SessionRole != "РЕДАКТОР" && SessionRole != "КОРРЕКТОР")
            {
                s = "Извините, но данная возможность доступна только для пользователей с правами Администратор, Редактор и КОРРЕКТОР";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            sDictDp = string.Empty; // обнуляем рабочую строку ключевых работ
            bool flag = false; // нет информации о выбранном типе словаря
            if (rbL1.Checked)
            {
                sDictDp += "#ar-"; // записываем ключ словаря анг-рус
            }
            else if (rbL2.Checked)
            {
                sDictDp += "#ra-"; // записываем ключ словаря рус-анг
            }
            else if (rbL3.Checked)
            {
                sDictDp += "#dr-"; // записываем ключ словаря нем-рус
            }
            else if (rbL4.Checked)
            {
                sDictDp += "#rd-"; // записываем ключ словаря рус-нем
            }
            if (sDictDp == string.Empty) // выходим если не выбран язык словаря для добавления записи
            {
                s = "Не выбран словарь в которай будут вномиться изменения!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // проверяем включен ли признак рода слова
            int k;
            for (k = 0; k < tableLayoutPanel5.Controls.Count; k++) // ищем можно ли работать с названием рода слова
            {
                if ((tableLayoutPanel5.Controls[k] as RadioButton).Checked) // ищем включенный элемент
                {
                    s = tableLayoutPanel5.Controls[k].Tag.ToString().Trim();
                    if (s.Length == 1)
                    {
                        s = "0" + s;
                    }
                    sDictDp = sDictDp + s + "#"; // либо учитываем признак рода слова для текущей записи
                    flag = true;
                }
            }
            if (!flag) // выходим если нет признака рода слова
            {
                s = "Не выбрана область словаря в которую будут вноситься изменения!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            iWriteNew(0); // заносим информацию (0 значит заносим с контрольной распечаткой информации о заносе в словарь)
        }
        /// <summary>
        /// Adds a new key and translation. It returns 0 on success and 1 on failure, and never
        /// overwrites an entry. The word is trimmed and lower-cased, so keys added here are always
        /// lower case.
        /// </summary>
        private int iWriteNew(int viGde)
        {
            string s = string.Empty; // обнуляем переменную сообщений
            if (workDict == null) // если не загружен словарь для работы выходим
            {
                s = "Не загружен словарь, устраните!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            // проверяем, что то выбрано в роде слова
            bool flag = false; // нет информации о выбранном роде слова
            for (int i = 0; i < tableLayoutPanel5.Controls.Count; i++) // ищем можно ли работать с названием нужного рода слова
            {
                if ((tableLayoutPanel5.Controls[i] as RadioButton).Checked) // ищем включенный элемент
                {
                    flag = true;
                }
            }
            if (!flag) // выходим при отсутствии информации о роде слова в редактируемом словаре
            {
                s = "Не выбрана область записи, которую вы хотите внести в словарь!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            // проверяем, что то выбрано в словаре
            flag = false; // нет информации о выбранном типе записи для слова
            for (int i = 0; i < tableLayoutPanel6.Controls.Count; i++) // ищем название конкретного словаря
            {
                if ((tableLayoutPanel6.Controls[i] as RadioButton).Checked) // ищем включенный элемент
                {
                    flag = true;
                }
            }
            if (!flag) // выходим при отсутствии информации о языке в редактируемом словаре
            {
                s = "Не выбран язык словаря запись в который Вы хотите внести запись!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            // получаем переводимое слово 
            s = string.Empty; // обнуляем переменную сообщений
            string s1 = string.Empty; // обнуляем строку перевода
            s = rtbChange.Text;
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Trim().ToLower();

            }
            else  // выходим если не задано переводимое слово
            {
                if (viGde == 0)
                {
                    s = "Запись не была добавлена в словарь! Не задано переводимое(трактуемое) слово!";
                    MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return 1;
            }
            // получаем слово или словосочетание из textbox
            s1 = rtbTrans.Text;
            if (!string.IsNullOrEmpty(s1))
            {
                s1 = s1.Trim();

            }
            else  // выходим если не задан перевод
            {
                if (viGde == 0)
                {
                    s = "Запись не была добавлена в словарь! Не задано слово перевода!";
                    MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return 1;
            }
            // записываем в словарь  
            int pre = workDict.Count; // фиксируем количество слов в словаре перед попыткой добавления
            // добавляем указанное слово из словаря созданного из textbox

            workDict.Add(s + sDictDp, s1);
            int post = workDict.Count; // фиксируем количество слов в словаре после попытки добавления
            // попытка добавления не удалась (запись в словаре с таким значением уже есть) 
            if (pre == post)
            {
                if (viGde == 0) // нет необходимости в вызове про ошибках (происходит модификация перевода)
                {
                    s = "Запись не была добавлена в словарь!\n";
                    s += "Воспользуйтесь кнопкой \"Изменить перевод\" !!!\n";
                    s += "В этом случае старый перевод будет затерт!!!!";
                    s += "Рекомендация - сначала \"Найти перевод\", затем \"Изменить\"!";
                    MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
                // With viGde other than 0 a duplicate is reported only through the return value,
                // and the input fields are kept.
                return 1;
            }

            // Новое слово успешно добаблено в словарь !!!!
            if (viGde == 0) // нет необходимости в вызове про ошибках (происходит модификация перевода)
            {
                s = "Запись добавлена в словарь, но словарь пока не сохранен!";
                s += "\n Не забудьте сохранить словарь перед окончанием работы!";
                MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The input fields are cleared only after a successful add with messages on; a
                // silent call leaves them filled.
                rtbChange.Text = string.Empty;// очищаем левую и правую строки для контрольных распечаток
                rtbTrans.Text = string.Empty;
            }
            return 0;
        }
       
        // кнопки добавления слов перевода в мультиязычный словарь
        // ключи - знаки, имена, ключи работ
        private void button14_Click(object sender, EventArgs e)
        {
            // Clicking a label button adds its text in square brackets. If the translation already
            // ends with "]", the text goes inside that bracket after a comma instead, for example
            // "word[a]" becomes "word[a,b]".
            s = rtbTrans.Text;
            string s2 = string.Empty;
            string s1 = (sender as Button).Text;
            if (string.IsNullOrEmpty(s)) // если строка пустая добавляем в нее разделитель
            {
                s = "[" + (sender as Button).Text + "]"; // формируем заголовок  
                rtbTrans.Text += s;
                return;
            }
            s2 = s.Substring(s.Length - 1, 1);
            if (s2 == "]")  // если строка не пустая убираем в его конец и добавляем ищем разделитель
            {
                s2 = s.Substring(0, s.Length - 1);
                s = s2 + "," + s1 + "]"; // формируем заголовок  
                rtbTrans.Text = s;
                return;
            }
            s = "[" + (sender as Button).Text + "]"; // формируем заголовок  
            rtbTrans.Text += s;
        }
        private void button24_Click(object sender, EventArgs e) // ЗНАЧЕНИЕ
        {
            s = (sender as Button).Text + " "; // формируем заголовок  
            rtbTrans.Text += s;
        }
        private void button25_Click(object sender, EventArgs e) // вставка перевода из буфера обмена с приведением разделителей
        {
            string s = string.Empty;
            try
            {
                s = Clipboard.GetText();
                if (!string.IsNullOrEmpty(s))
                {
                    s = s.Trim();
                    // The order matters here: CR becomes the delimiter before LF becomes a space,
                    // so a CRLF line break turns into one delimiter followed by a space. Commas
                    // and semicolons also become sDelimiter2, and a space is then added after each
                    // delimiter.
                    s = s.Replace("\r", sDelimiter2);  // заменяем переводы строк и знаки препинания разделителем
                    s = s.Replace("\n", " ");
                    s = s.Replace(",", sDelimiter2);
                    s = s.Replace(";", sDelimiter2);
                    s = s.Replace(sDelimiter2, sDelimiter2 + " ");
                    // Only one pass is made, so runs of three or more spaces are shortened but may
                    // not come down to a single space.
                    s = s.Replace("  ", " ");
                    if (s.Contains(" ("))  // трансляция пишется следующим образом поз(а) воды -> поз[а] воды
                    {
                        s = s.Replace("(", "[");
                        s = s.Replace(")", "]");
                    }
                    s = s.Replace("(", "[");
                    s = s.Replace(")", "]");
                    // The spaces around brackets are removed last, so "вод (а) ы" becomes
                    // "вод[а]ы".
                    s = s.Replace(" [", "[");
                    s = s.Replace("[ ", "[");
                    s = s.Replace(" ]", "]");
                    s = s.Replace("] ", "]");
                    rtbTrans.Text += s;  // выводим в правую (added) строку работы со словами
                }
            }
            catch (Exception) // исключение перехватить)
            {

                return;
            }
        }
        private void button71_Click(object sender, EventArgs e)  // вывод из памяти в правую рабочую строку переменную Clipboard
        {
            string s = string.Empty;
            try
            {
                s = Clipboard.GetText();
                if (!string.IsNullOrEmpty(s))
                {
                    s = s.Trim();
                    // Unlike button25, this replaces the translation field instead of adding to
                    // it, and converts no delimiters.
                    rtbTrans.Text = s;  // выводим в правую (added) строку работы со словами
                }
            }
            catch (Exception) // исключение перехватить)
            {

                return;
            }
        }
        private void button66_Click(object sender, EventArgs e) // заносим в массив все сокращения grep всей мультиязычной формы
        {
            // Only ADMIN may save abbreviations.
            if (iGetAutority() == 1) { return; }
            // There are exactly 50 slots. TextBoxes tagged 501 to 550 fill slots 0 to 49, so Tag
            // 501 goes to slot 0 and Tag 550 to slot 49. Other tags are ignored.
            string[] sa = new string[50];
            bool fNormal = true;
            int viT = 0;
            for (int i = 0; i < tableLayoutPanel3.Controls.Count; i++)   // Заносим сокращения в массив grep
            {
                fNormal = true;
                if (tableLayoutPanel3.Controls[i].GetType().Name == "TextBox")
                {
                    try
                    {
                        // A Tag that is missing or not a number is skipped. A null Tag throws
                        // inside this try and is caught too.
                        viT = int.Parse(tableLayoutPanel3.Controls[i].Tag.ToString());
                    }
                    catch (Exception) // если пустой tage
                    {
                        fNormal = false;
                    }
                    if (fNormal && viT > 500 && viT <= 550) // в tage находится номер сокращения
                    {
                        viT = viT - 501; // формируем возвращаем номер в диапазон 0 49 (это номер сокращения)
                        sa[viT] = tableLayoutPanel3.Controls[i].Text;  // записываем в массив сокращение
                    }
                }
            }
            sAbr = string.Empty; // обнуляем строку для сокращений
            // All 50 slots are always joined with "@", and empty slots add empty pieces. This
            // keeps each position fixed, so vSetAbr finds abbreviation n at index n.
            for (int i = 0; i < sa.Length; i++)
            {
                if (i == 0)
                {
                    sAbr += sa[i];
                }
                else
                {
                    sAbr = sAbr + "@" + sa[i];
                }
            }
            // The abbreviations are saved before they are applied, so the stored value and the one
            // in use stay the same.
            iRegistry(2); // записываем сокращения в реестр
            vSetAbr(); // устанавливаем сокращения
        }
        /// <summary>
        /// Проверяет наличие допуска к авторизации
        /// </summary>
        /// <returns>1 - нет допуска, 0 - допуск есть</returns>
        private int iGetAutority()
        {
            if (string.IsNullOrEmpty(SessionRole))
            {
                s = "Для начала работы Вам необходимо пройти авторизацию - Меню File подменю Авторизация пользователя (ALT+A)";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            else if (SessionRole != "ADMIN")
            {
                s = "Извините, но данная возможность доступна только для пользователей с правами Администратор";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            return 0;
        }
        private void rtbTrans_KeyUp(object sender, KeyEventArgs e)
        {
            fYesChange = true; // разрешаем формировавть поисковую фразу при осуществлении поиска
        }
        /// <summary>
        /// Searches the translations, not the keys, for sHideWord without regard to case, and adds
        /// every hit to slSortedListSearch. It does not clear that list first, and SortedList.Add
        /// throws if a key is already there, so the list must be emptied before a second search.
        /// </summary>
        private void vSearchWord() // полный поиск перевода в мультиязычном словаре для одного слова
        {
            if (workDict == null)
            {
                s = "Не загружен словарь!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            s = string.Empty; // обнуляем строку поиска
            s1 = string.Empty; // обнуляем строку перевода
            int viFound = 0; // количество найденных записей
            int viExact = 0; // количество точных совпадений
            viNumSearchMax = 0; // обнуляем длину самого длинного перевода для отчета
            // перебираем все записи словаря находя совпадения и записывая пары в словарь поиска
            foreach (DictionaryEntry de in workDict.HashTable) // перебираем весь словарь в поисках совпадения
            {
                s1 = (string)de.Value;
                if (!string.IsNullOrEmpty(s1))
                {
                    s1 = s1.Trim();
                    // sHideWord must not be null; ToUpper on null would throw.
                    if (s1.ToUpper().Contains(sHideWord.ToUpper())) // сверяем запись с нашей на соответствие
                    {
                        slSortedListSearch.Add((string)de.Key, (string)de.Value); // записываем в словарь поиска
                        viFound++; // добавляем количество записей
                        // проверяем максимальную длину всего перевода
                        if (viNumSearchMax < ((string)de.Value).Length)
                        {
                            viNumSearchMax = ((string)de.Value).Length;
                        }
                        // ищем перевод в найденой записи
                        Regex reg = new Regex(sDelimiter2);
                        // получаем массив (слово перевода разделенное разделителем)
                        string[] sa = reg.Split(s1);
                        for (int i = 0; i < sa.Length; i++) // перебираем все варианты найденной коминации перевода
                        {
                            s = sa[i];
                            if (!string.IsNullOrEmpty(s))
                            {
                                s = s.Trim();

                                // Any text from the first "[" on is cut off from each variant.
                                if (s.Contains("["))
                                {
                                    s = s.Substring(0, s.IndexOf("["));
                                }
                                s = s.Trim();  // убираем пробелы по краям строки
                                // An entry is shown when one of its variants is the search
                                // word. When several entries match, the last one found is the
                                // one shown.
                                if (s.ToUpper() == sHideWord.ToUpper()) // если перевод сответствует и длине и значению - показываем
                                {
                                    rtbChange.Text = (string)de.Key;
                                    rtbTrans.Text = (string)de.Value;
                                    viExact++;
                                }
                            }
                        }
                    }
                }
            }
        }
       
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }
        private void button74_Click(object sender, EventArgs e) // создание нового словаря
        {
            if (string.IsNullOrEmpty(SessionRole))
            {
                s = "Для начала работы Вам необходимо пройти авторизацию - Меню File подменю Авторизация пользователя (ALT+A)";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (SessionRole != "ADMIN" && SessionRole != "РЕДАКТОР")
            {
                s = "Извините, но данная возможность доступна только для пользователей с правами Администратор и Редактор";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            rtbTrans.Text = ""; // очищаем правую строку
            rtbChange.Text = ""; // очищаем левую строку
            // спрашиваем, что делать со старым словарем
            if (workDict != null)
            {
                s = "В память машины загружен словарь. При создании нового словаря \nданные в загруженном словаре будут утрачены!\n";
                s += "Вы действительно хотите выгрузить словарь из памяти?";
                if (MessageBox.Show(s, "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            //Основная работа - создаем новый словарь
            workDict = new Dictionary();
            s = "Создан словарь нулевой длины!";
            MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            label8.Text = s;
            label11.Text = s;
            button56.Text = "Сохранить словарь";
        }
        private void button56_Click(object sender, EventArgs e) // сохранение словаря
        {
            vSaveLoadDic();
        }
        private void saveDicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vSaveLoadDic();
        }
        private void vSaveLoadDic()
        {
            if (string.IsNullOrEmpty(SessionRole))
            {
                s = "Для начала работы Вам необходимо пройти авторизацию - Меню File подменю Авторизация пользователя (ALT+A)";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (SessionRole != "ADMIN" && SessionRole != "РЕДАКТОР" && SessionRole != "КОРРЕКТОР")
            {
                s = "Извините, но данная возможность доступна только для пользователей с правами Администратор, Редактор и Корректор";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // vLoadAllDic(0) is the save path; button119 calls vLoadAllDic(1) for loading.
            vLoadAllDic(0); // вызов функции сохранения словаря
        }

        private void button119_Click(object sender, EventArgs e)
        {
            // Users other than ADMIN and РЕДАКТОР get the delete, change and add buttons switched
            // off before loading. Nothing in this method switches them back on for later sessions.
            if (string.IsNullOrEmpty(SessionRole) || (SessionRole != "ADMIN" && SessionRole != "РЕДАКТОР"))
            {
                butDelet.Enabled = false;
                butChange.Enabled = false;
                butAdd.Enabled = false;
            }
            vLoadAllDic(1);
        }
    }
}
