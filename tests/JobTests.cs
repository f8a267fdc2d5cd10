/*
 * xUnit tests that drive Form1 through its named controls and fields, one test for each job. Each
 * test passes its steps to Ui.Session and reaches controls through Ui.Get by name. The tests cover
 * login, dictionary checking, editing, translation, settings and appearance. The registry key
 * Ui.Key and the firma.mdb database under Ui.Dir are read and written across steps, and several
 * tests check that a value survives Ui.Restart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MasterDictionaries.Tests
{
    /// <summary>One short test for each thing the program does, through Form1 as the program joins it.</summary>
    public class JobTests
    {
        /// <summary>
        /// The order is that of the radio buttons sorted by numeric Tag. The two-digit number in
        /// "#ar-NN#" keys is the 1-based position here: ar-01 is shown as Общая лексика in both the
        /// check and translate tests.
        /// </summary>
        static readonly string[] AreaNames = { "Общая лексика", "Техника", "Медицина", "Экономика", "Юриспруденция", "Информатика", "Наука", "Разговорная речь" };

        /// <summary>
        /// Both area panels, the one used by editing (5) and the one used by translation (7), must
        /// list the areas in the same order.
        /// </summary>
        [Fact]
        public void StartShowsAreasFromDatabaseAndReadsSettingsBack()
        {
            Ui.Session(form =>
            {
                foreach (string panel in new[] { "tableLayoutPanel5", "tableLayoutPanel7" })
                {
                    var radios = Ui.Get<TableLayoutPanel>(form, panel).Controls.Cast<Control>().OrderBy(c => int.Parse(c.Tag.ToString()));
                    Assert.Equal(AreaNames, radios.Select(c => c.Text));
                }
                Assert.Equal(new[] { "Проверка словарей", "Редактирование словарей", "Перевод", "Настройки" },
                    Ui.Get<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
                // the first start wrote the defaults; a stored delimiter is read at the next start
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Ui.Key, true))
                {
                    // "," is the default second delimiter written at first start; "|" replaces it
                    // so the next start must read the stored value.
                    Assert.Equal(",", key.GetValue("sDelimiter2"));
                    key.SetValue("sDelimiter2", "|");
                }
                // After the restart, both the delimiter button and the settings field show "|", so
                // both take the value from the registry.
                form = Ui.Restart(form);
                Assert.Equal("|", Ui.Get<Button>(form, "button24").Text);
                Assert.Equal("|", Ui.Get<TextBox>(form, "textBox51").Text);
                Ui.Stop(form);
            });
        }

        /// <summary>
        /// One login dialog receives three fills in turn: a wrong password, empty fields, then the
        /// right pair. The two OK answers close the two error boxes, and No declines the add-user
        /// question.
        /// </summary>
        [Fact]
        public void LoginRefusesWrongPasswordThenLetsAdminIn()
        {
            Ui.Session(form =>
            {
                var seen = Ui.Answer(() => Ui.Click(form, "inputToolStripMenuItem"),
                    (Action<Form>)(d => { Ui.Fill(d, "ADMIN", "wrong"); Ui.Fill(d, "", ""); Ui.Fill(d, "ADMIN", "admin"); }),
                    DialogResult.OK, DialogResult.OK, DialogResult.No);
                // The message order follows the fill order, and the add-user question appears only
                // after the ADMIN login succeeds.
                Assert.Equal(new[] { "Авторизация пользователя", "Неверный логин или пароль!", "Не заданы логин или пароль!", "Добавить нового пользователя?" }, seen);
                Assert.Equal("ADMIN", Ui.Get<string>(form, "SessionRole"));
                // butDelet becomes enabled only after a role with editing rights logs in.
                Assert.True(Ui.Get<Button>(form, "butDelet").Enabled);
            });
        }

        /// <summary>
        /// Yes to the add-user question opens the "Добавление пользователя" dialog. Inside it, the
        /// first buttonAdd click with empty fields is refused, the second adds ivan, and the third
        /// tries ivan again with another password.
        /// </summary>
        [Fact]
        public void AdminAddsUserWithRoleAndAreas()
        {
            Ui.Session(form =>
            {
                var seen = Ui.Answer(() => Ui.Click(form, "inputToolStripMenuItem"),
                    (Action<Form>)(d => Ui.Fill(d, "ADMIN", "admin")), DialogResult.Yes,
                    (Action<Form>)(d =>
                    {
                        Ui.Click(d, "buttonAdd");
                        Ui.Get<TextBox>(d, "textBoxLogin").Text = "ivan";
                        Ui.Get<TextBox>(d, "textBoxPassword").Text = "pass";
                        // The role is chosen by item text, so the combo box must hold "РЕДАКТОР"
                        // among its items.
                        Ui.Get<ComboBox>(d, "comboBoxRole").SelectedItem = "РЕДАКТОР";
                        Ui.Get<CheckedListBox>(d, "checkedListBoxAreas").SetItemChecked(0, true);
                        Ui.Get<CheckedListBox>(d, "checkedListBoxAreas").SetItemChecked(2, true);
                        Ui.Click(d, "buttonAdd");
                        Ui.Get<TextBox>(d, "textBoxLogin").Text = "ivan";
                        Ui.Get<TextBox>(d, "textBoxPassword").Text = "other";
                        Ui.Click(d, "buttonAdd");
                        d.Close();
                    }), DialogResult.OK, DialogResult.OK, DialogResult.OK);
                Assert.Equal(new[] { "Авторизация пользователя", "Добавить нового пользователя?", "Добавление пользователя",
                    "Не заданы логин или пароль!", "Пользователь ivan добавлен!", "Пользователь ivan уже есть!" }, seen);
                // The database is read directly, without the form, to see exactly what was stored.
                DataRow[] rows = new includeclass(Path.Combine(Ui.Dir, "firma.mdb")).drReaBD("select * from users where Логин=@p0", "ivan");
                // A single row whose password is still "pass" shows that the repeated add with
                // "other" neither inserted nor overwrote anything.
                Assert.Single(rows);
                Assert.Equal("pass", rows[0]["Пароль"]);
                Assert.Equal("РЕДАКТОР", rows[0]["Роль"]);
                // Checked items 0 and 2 (zero-based) are stored as area numbers 1 and 3, each
                // wrapped in semicolons: ";1;3;".
                Assert.Equal(";1;3;", rows[0]["Области"]);
            });
        }

        [Fact]
        public void CheckTxtFindsRepeatsThenRestoreMergeDeleteAndReport()
        {
            Ui.Session(form =>
            {
                string path = Path.Combine(Ui.TempDir(), "check.txt");
                File.WriteAllLines(path, new[] { "Cat#ar-01#;кошка", "dog#ar-01#;собака", "cat#ar-01#;кот", "bird#ar-01#;птица", "dog#ar-01#;пёс" }, Encoding.Default);
                Ui.Answer(() => Ui.Click(form, "button1"), path);
                Ui.Ticks(form);
                Assert.Equal("Обнаружено совпадение слов в строках: 1 и 3", Ui.Get<Label>(form, "label7").Text);
                // The headword is shown lower-cased, followed by the dictionary name and the area
                // name for ar-01.
                Assert.Equal("cat  Англо-Русский словарь, Общая лексика", Ui.Get<RichTextBox>(form, "richTextBox2").Text);
                RichTextBox first = Ui.Get<RichTextBox>(form, "richTextBox1"), second = Ui.Get<RichTextBox>(form, "richTextBox3");
                Assert.Equal("кошка", first.Text);
                Assert.Equal("кот", second.Text);
                first.Text = "испорчено";
                // button9 puts back the translation from the file, undoing the manual edit
                // "испорчено".
                Ui.Click(form, "button9");
                Assert.Equal("кошка", first.Text);
                // button4 joins the two translations as "first, second" in the first box.
                Ui.Click(form, "button4");
                Assert.Equal("кошка, кот", first.Text);
                Ui.Click(form, "button8");
                Ui.Ticks(form);
                Assert.Equal("Обнаружено совпадение слов в строках: 2 и 5", Ui.Get<Label>(form, "label7").Text);
                Ui.Click(form, "button3");
                var seen = Ui.Answer(() => { Ui.Click(form, "button8"); Ui.Ticks(form); }, DialogResult.OK);
                // The report text starts with a space and ends with "!.", exactly as compared.
                Assert.Equal(new[] { " Одинаковых слов в словаре нет!." }, seen);
                Assert.Equal("Словарь проверен! Одинаковых слов в словаре нет!.", Ui.Get<Label>(form, "label1").Text);
                Assert.Equal(new[] { "cat#ar-01#", "", "", "bird#ar-01#", "dog#ar-01#" }, Ui.Get<string[]>(form, "vsrgString1"));
                Assert.Equal(new[] { "кошка, кот", "", "", "птица", "пёс" }, Ui.Get<string[]>(form, "vsrgString2"));
            });
        }

        /// <summary>
        /// The same check on a .doc file, chosen with checkBox1. This file is written as UTF-8,
        /// while the .txt tests write Encoding.Default.
        /// </summary>
        [Fact]
        public void CheckDocDictionary()
        {
            Ui.Session(form =>
            {
                string path = Path.Combine(Ui.TempDir(), "check.doc");
                File.WriteAllLines(path, new[] { "sun#ar-01#;солнце", "moon#ar-01#;луна", "sun#ar-01#;светило" });
                Ui.Check(form, "checkBox1");
                Ui.Answer(() => Ui.Click(form, "button1"), path);
                Ui.Ticks(form);
                Assert.Equal("Обнаружено совпадение слов в строках: 1 и 3", Ui.Get<Label>(form, "label7").Text);
                Ui.Click(form, "button2");
                var seen = Ui.Answer(() => { Ui.Click(form, "button8"); Ui.Ticks(form); }, DialogResult.OK);
                Assert.Equal(new[] { " Одинаковых слов в словаре нет!." }, seen);
                Assert.Equal(new[] { "sun#ar-01#", "moon#ar-01#", "" }, Ui.Get<string[]>(form, "vsrgString1"));
            });
        }

        /// <summary>
        /// Saves one checked dictionary three ways, then shows that headwords differing only by a
        /// trailing space are trimmed and both kept.
        /// </summary>
        [Fact]
        public void SaveCheckedDictionaryAsUnicodeAnsiAndDoc()
        {
            Ui.Session(form =>
            {
                string dir = Ui.TempDir(), path = Path.Combine(dir, "check.txt");
                File.WriteAllLines(path, new[] { "b#ar-01#;бэ", "a#ar-01#;а", "c#ar-01#;цэ" }, Encoding.Default);
                Ui.Answer(() => { Ui.Click(form, "button1"); Ui.Ticks(form); }, path, DialogResult.OK);
                string[] sorted = { "a#ar-01#;а", "b#ar-01#;бэ", "c#ar-01#;цэ" };
                // Each checkbox picks a format, paired with the encoding used to read the saved
                // file back: checkBox2 for Unicode, checkBox3 for ANSI and checkBox1 for .doc.
                var files = new[] { ("checkBox2", "u.txt", Encoding.Unicode), ("checkBox3", "a.txt", Encoding.Default), ("checkBox1", "w.doc", Encoding.UTF8) };
                foreach (var (box, name, encoding) in files)
                {
                    string saved = Path.Combine(dir, name);
                    Ui.Check(form, box);
                    Ui.Answer(() => Ui.Click(form, "button10"), saved);
                    Assert.Equal("Вновь сформированный словарь сохранен под именем " + saved, Ui.Get<Label>(form, "label1").Text);
                    // Empty lines are filtered out, so only the sorted order of the entries is
                    // compared.
                    Assert.Equal(sorted, File.ReadAllLines(saved, encoding).Where(l => l != ""));
                }
                // 0xFF is the first byte of the UTF-16 little-endian byte order mark FF FE, which
                // shows the Unicode save writes a BOM.
                Assert.Equal(0xFF, File.ReadAllBytes(Path.Combine(dir, "u.txt"))[0]);
                // headwords that differ only by a trailing space both stay in the sorted .doc
                File.WriteAllLines(path, new[] { "cat;кот", "cat ;кошка" }, Encoding.Default);
                Ui.Check(form, "checkBox3");
                Ui.Answer(() => { Ui.Click(form, "button1"); Ui.Ticks(form); }, path, DialogResult.OK);
                Ui.Check(form, "checkBox1");
                Ui.Answer(() => Ui.Click(form, "button10"), Path.Combine(dir, "t.doc"));
                // "cat ;кошка" is saved as "cat;кошка" with the space gone, next to "cat;кот", and
                // neither entry is dropped.
                Assert.Equal(new[] { "cat;кот", "cat;кошка" }, File.ReadAllLines(Path.Combine(dir, "t.doc")).Where(l => l != ""));
            });
        }

        /// <summary>
        /// Before anything is loaded or saved, both open buttons report a missing file. Afterwards,
        /// they refer to the checked path and then to the saved path.
        /// </summary>
        [Fact]
        public void OpenButtonsHandTheCheckedAndTheSavedDictionaryToTheDesktop()
        {
            Ui.Session(form =>
            {
                Ui.Click(form, "toolStripButton2");
                // The double space comes from an empty file name placed in the message.
                Assert.StartsWith("Словарь  отсутствует!", Ui.Get<Label>(form, "label1").Text);
                Ui.Click(form, "toolStripButton3");
                Assert.StartsWith("Сформированный словарь  отсутствует!", Ui.Get<Label>(form, "label1").Text);
                string dir = Ui.TempDir(), path = Path.Combine(dir, "d.txt"), saved = Path.Combine(dir, "s.txt");
                File.WriteAllLines(path, new[] { "b#ar-01#;бэ", "a#ar-01#;а" }, Encoding.Default);
                Ui.Answer(() => { Ui.Click(form, "button1"); Ui.Ticks(form); }, path, DialogResult.OK);
                // The value compared is the path of the dictionary that was just checked.
                Assert.Equal(path, Ui.Opened(() => { Ui.Click(form, "toolStripButton2"); Ui.Ticks(form); }));
                Ui.Check(form, "checkBox2");
                Ui.Answer(() => Ui.Click(form, "button10"), saved);
                Assert.Equal(saved, Ui.Opened(() => { Ui.Click(form, "toolStripButton3"); Ui.Ticks(form); }));
                // Opening a file must not hide or close the main form.
                Assert.True(form.Visible);
            });
        }

        /// <summary>
        /// Loads a .txt with a repeated key, then a .doc through the translate tab's load button.
        /// </summary>
        [Fact]
        public void LoadTxtKeepsLongestTranslationThenLoadDoc()
        {
            Ui.Session(form =>
            {
                Ui.LogIn(form, "ADMIN", "admin");
                // "cat#ar-01#" appears twice, so a warning about repeated words is expected. Only
                // two distinct keys remain.
                var seen = Ui.LoadTxt(form, "cat#ar-01#;кот", "cat#ar-01#;кошка", "dog#ar-01#;пёс");
                Assert.Contains(seen, m => m.Contains("повторяющиеся слова"));
                Assert.Equal(2, Ui.Dict(form).Count);
                // Of "кот" (3 letters) and "кошка" (5 letters), the longer translation is kept.
                Assert.Equal("кошка", Ui.Dict(form).Translate("cat#ar-01#"));
                Assert.EndsWith("объемом 2 записей!", Ui.Get<Label>(form, "label8").Text);
                Assert.Equal("Сохранить словарь", Ui.Get<Button>(form, "button56").Text);

                string doc = Path.Combine(Ui.TempDir(), "d.doc");
                File.WriteAllLines(doc, new[] { "sun#ar-01#;солнце", "moon#ar-01#;луна" });
                // The test waits until fBlock is false before touching the next controls.
                Ui.Pump(() => !Ui.Get<bool>(form, "fBlock"));
                // Checking checkBox9 must also check checkBox5.
                Ui.Check(form, "checkBox9");
                Assert.True(Ui.Get<CheckBox>(form, "checkBox5").Checked);
                seen = Ui.Answer(() => Ui.Click(form, "button119"), DialogResult.Yes, doc, DialogResult.OK);
                // "2слов" has no space, exactly as compared.
                Assert.Equal("Загружен словарь объемом 2слов.", seen.Last());
                Assert.Equal("солнце", Ui.Dict(form).Translate("sun#ar-01#"));
            });
        }

        /// <summary>
        /// Covers creating an empty dictionary, clearing the fields, and unloading.
        /// </summary>
        [Fact]
        public void NewDictionaryUnloadAndClearFields()
        {
            Ui.Session(form =>
            {
                // Before login, button74 only shows a prompt to start work.
                Assert.StartsWith("Для начала работы", Ui.Answer(() => Ui.Click(form, "button74"), DialogResult.OK).Single());
                Ui.LogIn(form, "ADMIN", "admin");
                Ui.LoadTxt(form, "a#ar-01#;а");
                // Yes replaces the loaded dictionary with an empty one, and OK closes the
                // confirmation.
                var seen = Ui.Answer(() => Ui.Click(form, "button74"), DialogResult.Yes, DialogResult.OK);
                Assert.Equal("Создан словарь нулевой длины!", seen.Last());
                Assert.Equal(0, Ui.Dict(form).Count);
                Ui.Get<RichTextBox>(form, "rtbChange").Text = "x";
                // button78 clears the word field.
                Ui.Click(form, "button78");
                Assert.Equal("", Ui.Get<RichTextBox>(form, "rtbChange").Text);
                // After unloading, Dict is null rather than empty, and button56 goes back to
                // offering a load.
                Ui.Answer(() => Ui.Click(form, "button72"), DialogResult.Yes);
                Assert.Null(Ui.Dict(form));
                Assert.Equal("Словарь выгружен из памяти!", Ui.Get<Label>(form, "label8").Text);
                Assert.Equal("Загрузить проверенный словарь для редактирования", Ui.Get<Button>(form, "button56").Text);
            });
        }

        /// <summary>
        /// Covers lookup by word with language and area filters, reverse lookup, clipboard paste
        /// with cleanup, and abbreviation buttons.
        /// </summary>
        [Fact]
        public void FindByWordLanguageAreaClipboardAbbreviationsAndReverse()
        {
            Ui.Session(form =>
            {
                Ui.LogIn(form, "ADMIN", "admin");
                Ui.LoadTxt(form, "cat#ar-01#;кот, кошка", "cat#ar-02#;гусеничный трактор", "dog#ar-01#;собака");
                RichTextBox word = Ui.Get<RichTextBox>(form, "rtbChange"), trans = Ui.Get<RichTextBox>(form, "rtbTrans");
                Ui.Check(form, "rbL1");
                // With area 2 selected, "cat" must resolve to the ar-02 entry, not the ar-01 one.
                Ui.Area(form, "tableLayoutPanel5", 2);
                word.Text = "cat";
                Ui.Click(form, "button7");
                Assert.Equal("гусеничный трактор", trans.Text);
                // reverse search: one variant of a translation finds its entry
                trans.Text = "кошка";
                // Reverse search matches one comma-separated variant, "кошка", and fills in the
                // full key and the full translation.
                Ui.Click(form, "button77");
                Assert.Equal("cat#ar-01#", word.Text);
                Assert.Equal("кот, кошка", trans.Text);
                // Pasting into the word field trims the spaces and lower-cases "  Dog " to "dog".
                Clipboard.SetText("  Dog ");
                Ui.Click(form, "button70");
                Assert.Equal("dog", word.Text);
                Clipboard.SetText("пёс;собака (дв)");
                trans.Text = "";
                // button25 cleans the clipboard: ";" becomes ", " and " (дв)" becomes "[дв]" with
                // no space before the bracket.
                Ui.Click(form, "button25");
                Assert.Equal("пёс, собака[дв]", trans.Text);
                // button71 pastes the clipboard text unchanged.
                Ui.Click(form, "button71");
                Assert.Equal("пёс;собака (дв)", trans.Text);
                trans.Text = "кот";
                var abbreviations = Ui.Get<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls.Cast<Button>().ToList();
                Ui.Raise(abbreviations[0], "OnClick", EventArgs.Empty);
                Ui.Raise(abbreviations[1], "OnClick", EventArgs.Empty);
                Ui.Click(form, "button24");
                // The two abbreviations share one bracket, joined by a comma. button24 then adds
                // the delimiter "," and a space.
                Assert.Equal("кот[сущ.,гл.], ", trans.Text);
            });
        }

        /// <summary>
        /// An editor limited to areas 1 and 3 is refused area 2, then adds, refuses a duplicate,
        /// changes and deletes in area 3.
        /// </summary>
        [Fact]
        public void EditorAddsChangesAndDeletesInOwnAreaOnly()
        {
            Ui.Session(form =>
            {
                // The row is inserted directly, with the parameters in the users column order:
                // login, password, role, areas.
                new includeclass(Path.Combine(Ui.Dir, "firma.mdb")).iWriteBD("insert into users values (@p0, @p1, @p2, @p3)", "ivan", "1", "РЕДАКТОР", ";1;3;");
                Ui.LogIn(form, "ivan", "1");
                Ui.Answer(() => Ui.Click(form, "button74"), DialogResult.OK);
                Ui.Check(form, "rbL1");
                // Choosing area 2 shows the refusal, and the radio button does not stay checked.
                var seen = Ui.Answer(() => Assert.False(Ui.Area(form, "tableLayoutPanel5", 2).Checked), DialogResult.OK);
                Assert.Equal("Извините, но вам не предоставлена возможность редактировать словарь в данной Области", seen.Single());
                Assert.True(Ui.Area(form, "tableLayoutPanel5", 3).Checked);
                RichTextBox word = Ui.Get<RichTextBox>(form, "rtbChange"), trans = Ui.Get<RichTextBox>(form, "rtbTrans");
                // " Cat " becomes key "cat#ar-03#": the word is trimmed and lower-cased, and area
                // 3 is written as 03.
                word.Text = " Cat ";
                trans.Text = "кошка";
                Assert.StartsWith("Запись добавлена в словарь", Ui.Answer(() => Ui.Click(form, "butAdd"), DialogResult.OK).Single());
                Assert.Equal("кошка", Ui.Dict(form).Translate("cat#ar-03#"));
                Assert.Equal("", word.Text);
                // a second add of the same key is refused and changes nothing
                word.Text = "cat";
                trans.Text = "кот";
                // The refused add leaves the count at 1 and the first translation in place.
                // Replacing it needs butChange.
                Assert.StartsWith("Запись не была добавлена в словарь!", Ui.Answer(() => Ui.Click(form, "butAdd"), DialogResult.OK).Single());
                Assert.Equal(1, Ui.Dict(form).Count);
                Assert.Equal("кошка", Ui.Dict(form).Translate("cat#ar-03#"));
                Assert.StartsWith("Запись в словаре изменена", Ui.Answer(() => Ui.Click(form, "butChange"), DialogResult.OK).Single());
                Assert.Equal("кот", Ui.Dict(form).Translate("cat#ar-03#"));
                Assert.StartsWith("Запись удалена из загруженного словаря!", Ui.Answer(() => Ui.Click(form, "butDelet"), DialogResult.OK).Single());
                Assert.Equal(0, Ui.Dict(form).Count);
            });
        }

        /// <summary>
        /// Saves the edited dictionary as Unicode .txt and as .doc, unloads it, and reloads the
        /// .doc.
        /// </summary>
        [Fact]
        public void SaveEditedDictionaryAsTxtAndDocAndLoadItAgain()
        {
            Ui.Session(form =>
            {
                Ui.LogIn(form, "ADMIN", "admin");
                Ui.LoadTxt(form, "b#ar-01#;бэ", "a#ar-01#;а");
                string dir = Ui.TempDir(), txt = Path.Combine(dir, "e.txt"), doc = Path.Combine(dir, "e.doc");
                Ui.Answer(() => Ui.Click(form, "button56"), txt);
                // The saved file is sorted by key and read back as Unicode.
                Assert.Equal(new[] { "a#ar-01#;а", "b#ar-01#;бэ" }, File.ReadAllLines(txt, Encoding.Unicode));
                Assert.Equal("Сохранен словарь: " + txt + " объемом 2 записей!", Ui.Get<Label>(form, "label8").Text);
                // The test waits until fBlock is false before checking checkBox5 for .doc output.
                Ui.Pump(() => !Ui.Get<bool>(form, "fBlock"));
                Ui.Check(form, "checkBox5");
                var seen = Ui.Answer(() => Ui.Click(form, "button56"), doc, DialogResult.OK);
                Assert.Equal("Отредактированный словарь сохранен под именем " + doc, seen.Last());
                Ui.Answer(() => Ui.Click(form, "button72"), DialogResult.Yes);
                // With nothing loaded, button56 loads the chosen file instead of saving.
                Ui.Answer(() => Ui.Click(form, "button56"), doc, DialogResult.OK);
                Assert.Equal(2, Ui.Dict(form).Count);
                Assert.Equal("бэ", Ui.Dict(form).Translate("b#ar-01#"));
            });
        }

        /// <summary>
        /// Covers live search on key-up, narrowing by direction and area, exact lookup, and lookup
        /// from the clipboard.
        /// </summary>
        [Fact]
        public void TranslateTabSearchesAsYouTypeWithFiltersAndLooksUpExactly()
        {
            Ui.Session(form =>
            {
                string path = Path.Combine(Ui.TempDir(), "t.txt");
                // Three keys begin with "ca", and "cat" is present in both area 1 and area 2.
                File.WriteAllLines(path, new[] { "cat#ar-01#;кошка", "car#ar-02#;машина", "cab#ra-01#;такси", "cat#ar-02#;гусеница" }, Encoding.Unicode);
                Ui.Check(form, "checkBox10");
                Ui.Answer(() => Ui.Click(form, "button119"), path, DialogResult.OK);
                RichTextBox input = Ui.Get<RichTextBox>(form, "richTextBox8"), output = Ui.Get<RichTextBox>(form, "richTextBox7");
                input.Text = "ca";
                // The search runs on KeyUp, so setting Text alone does not refresh the output.
                Ui.Raise(input, "OnKeyUp", new KeyEventArgs(Keys.A));
                foreach (string translation in new[] { "кошка", "машина", "такси", "гусеница" })
                    Assert.Contains(translation, output.Text);
                // With rbEnR and area 1, the result starts with the ar-01 cat entry and drops both
                // ar-02 entries.
                Ui.Check(form, "rbEnR");
                Ui.Area(form, "tableLayoutPanel7", 1);
                Assert.StartsWith("cat (Англо - Русский словарь Общая лексика) ;  кошка", output.Text);
                Assert.DoesNotContain("машина", output.Text);
                Assert.DoesNotContain("гусеница", output.Text);
                input.Text = "cat";
                Ui.Click(form, "button86");
                // The exact lookup returns just the translation, with no headword or dictionary
                // label.
                Assert.Equal("кошка", output.Text);
                Clipboard.SetText("car");
                Ui.Area(form, "tableLayoutPanel7", 2);
                // button134 looks up the clipboard word "car" in area 2, where its entry is
                // stored.
                Ui.Click(form, "button134");
                Assert.Contains("машина", output.Text);
            });
        }

        /// <summary>
        /// Settings are applied to the form and written to the registry.
        /// </summary>
        [Fact]
        public void SettingsDelimitersSeparatorCountAndAbbreviationsAreKept()
        {
            Ui.Session(form =>
            {
                Ui.LogIn(form, "ADMIN", "admin");
                Ui.Get<TextBox>(form, "textBox51").Text = "/";
                Ui.Click(form, "button69");
                // " = " is stored as "=", so the delimiter is trimmed before saving.
                Ui.Get<TextBox>(form, "textBox52").Text = " = ";
                Ui.Click(form, "button73");
                Ui.Get<TextBox>(form, "textBox53").Text = "*";
                Ui.Click(form, "button75");
                Ui.Get<TextBox>(form, "textBox54").Text = "7";
                Ui.Click(form, "button76");
                // The repeat-count field accepts digits only: 'x' is marked handled (rejected),
                // while '5' passes.
                KeyPressEventArgs letter = new KeyPressEventArgs('x'), digit = new KeyPressEventArgs('5');
                Ui.Raise(Ui.Get<TextBox>(form, "textBox54"), "OnKeyPress", letter);
                Ui.Raise(Ui.Get<TextBox>(form, "textBox54"), "OnKeyPress", digit);
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
                // Abbreviation fields are the text boxes in tableLayoutPanel3 that have a Tag, and
                // the Tag is an int.
                var fields = Ui.Get<TableLayoutPanel>(form, "tableLayoutPanel3").Controls.OfType<TextBox>().Where(b => b.Tag != null).ToList();
                fields.Single(b => (int)b.Tag == 501).Text = "абв";
                fields.Single(b => (int)b.Tag == 503).Text = "";
                Ui.Click(form, "button66");
                Assert.Equal("/", Ui.Get<Button>(form, "button24").Text);
                Assert.Equal("абв", Ui.Get<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls[0].Text);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Ui.Key))
                {
                    Assert.Equal("/", key.GetValue("sDelimiter2"));
                    Assert.Equal("=", key.GetValue("sDelimiter1"));
                    Assert.Equal("*", key.GetValue("sDelimiter3"));
                    Assert.Equal(7, key.GetValue("viNumRepeat"));
                    // The values are joined with '@' after each one. Clearing field 503 leaves an
                    // empty segment, hence "@@".
                    Assert.StartsWith("абв@гл.@@нар.@", (string)key.GetValue("sAbr"));
                }
            });
        }

        /// <summary>
        /// Colours and icon size set during the session must be in effect again after Ui.Restart.
        /// </summary>
        [Fact]
        public void ColoursAndIconSizeAreKeptOnCloseAndAppliedAtStart()
        {
            Ui.Session(form =>
            {
                Color red = Color.FromArgb(200, 30, 40), green = Color.FromArgb(20, 160, 60);
                Ui.Get<ColorDialog>(form, "colorDialog1").Color = red;
                Ui.Answer(() => Ui.Click(form, "colorback"), DialogResult.OK);
                // Colours are compared by ToArgb because Color equality also compares names, and a
                // colour read back can differ in name with the same value.
                Assert.Equal(red.ToArgb(), Ui.Get<TableLayoutPanel>(form, "tableLayoutPanel1").BackColor.ToArgb());
                Ui.Get<ColorDialog>(form, "colorDialog1").Color = green;
                Ui.Answer(() => Ui.Click(form, "colorChapter"), DialogResult.OK);
                Ui.Click(form, "ViewButton");
                // ViewButton switches toolbar icons to ImageScaling.None.
                Assert.Equal(ToolStripItemImageScaling.None, Ui.Get<ToolStripButton>(form, "toolStripButton1").ImageScaling);
                form = Ui.Restart(form);
                Assert.Equal(red.ToArgb(), Ui.Get<TableLayoutPanel>(form, "tableLayoutPanel1").BackColor.ToArgb());
                Assert.Equal(green.ToArgb(), Ui.Get<Button>(form, "butAdd").BackColor.ToArgb());
                Assert.Equal(ToolStripItemImageScaling.None, Ui.Get<ToolStripButton>(form, "toolStripButton1").ImageScaling);
                Ui.Stop(form);
            });
        }

        /// <summary>
        /// A 40×30 bitmap is loaded, exported, stored as zast1.jpg and turned on for the next
        /// start.
        /// </summary>
        [Fact]
        public void SplashIsLoadedExportedKeptAsZast1AndShownAtStart()
        {
            Ui.Session(form =>
            {
                string dir = Ui.TempDir(), picture = Path.Combine(dir, "p.bmp");
                using (Bitmap bitmap = new Bitmap(40, 30))
                    bitmap.Save(picture);
                Ui.Answer(() => Ui.Click(form, "zast2ToolStripMenuItem"), picture);
                Assert.Equal(40, Ui.Get<PictureBox>(form, "pictureBox1").Image.Width);
                // The export is asked for as "export.png" but is written as "export.bmp".
                Ui.Answer(() => Ui.Click(form, "zast1ToolStripMenuItem"), Path.Combine(dir, "export.png"));
                Assert.True(File.Exists(Path.Combine(dir, "export.bmp")));
                Ui.Click(form, "zast3ToolStripMenuItem");
                // zast3 stores the picture as zast1.jpg in the program folder.
                Assert.True(File.Exists(Path.Combine(Ui.Dir, "zast1.jpg")));
                Ui.Click(form, "zast");
                form = Ui.Restart(form);
                Assert.Equal(40, Ui.Get<PictureBox>(form, "pictureBox1").Image.Width);
                Ui.Stop(form);
            });
        }

        /// <summary>
        /// The about box must show the program name, and help must refer to readme.html in the
        /// program folder.
        /// </summary>
        [Fact]
        public void AboutBoxOpensAndHelpHandsThePageBesideTheProgramToTheDesktop()
        {
            Ui.Session(form =>
            {
                Ui.Click(form, "ab1ToolStripMenuItem");
                AboutBox1 about = Application.OpenForms.OfType<AboutBox1>().Single();
                Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == "MasterDictionaries");
                about.Dispose();
                string page = Path.Combine(Ui.Dir, "readme.html");
                // The page must exist as well as be the path handed over.
                Assert.Equal(page, Ui.Opened(() => Ui.Click(form, "helpToolStripMenuItem")));
                Assert.True(File.Exists(page));
            });
        }

        /// <summary>
        /// Window size and the last loaded dictionary must be restored after Ui.Restart.
        /// </summary>
        [Fact]
        public void WindowSizeAndLastDictionaryAreRemembered()
        {
            Ui.Session(form =>
            {
                Ui.LogIn(form, "ADMIN", "admin");
                Ui.LoadTxt(form, "a#ar-01#;а");
                // sFileNameAll holds the path of the dictionary loaded last.
                string path = Ui.Get<string>(form, "sFileNameAll");
                form.Size = new Size(900, 650);
                form = Ui.Restart(form);
                Assert.Equal(new Size(900, 650), form.Size);
                Ui.LogIn(form, "ADMIN", "admin");
                Ui.Check(form, "checkBox6");
                // With checkBox6, button56 asks to load the last dictionary. Its first message
                // names that path, and Yes loads it.
                var seen = Ui.Answer(() => Ui.Click(form, "button56"), DialogResult.Yes, DialogResult.OK);
                Assert.Contains(path, seen[0]);
                Assert.Equal("а", Ui.Dict(form).Translate("a#ar-01#"));
                Ui.Stop(form);
            });
        }
    }
}
