/*
 * Each test drives Form1 inside Ui.Session, which gives it a fresh registry key, database and
 * form. The test then clicks controls through Ui.Click and answers the dialogs that open with
 * replies queued in Ui.Answer: a file path for a file dialog, a DialogResult, or an Action that
 * fills the Login dialog. Ui.Ticks lets timer1 run until it stops. Assertions then read dialog
 * texts, label text and private fields through reflection. Ui.Answer itself fails whenever a
 * queued reply is left unused, so every reply must match a dialog that really opens.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Xunit;

namespace MasterDictionaries.Tests
{
    /// <summary>The rules, branches and error paths the jobs rest on.</summary>
    public class RuleTests
    {
        const string OnlyAdminAndEditor = "Извините, но данная возможность доступна только для пользователей с правами Администратор и Редактор";

        /// <summary>
        /// Each call writes into a new folder under Ui.TempDir, so every file dialog is answered
        /// with a fresh path; the returned path is meant to be passed to Ui.Answer as the file
        /// dialog's reply.
        /// </summary>
        static string Write(params string[] lines)
        {
            string path = Path.Combine(Ui.TempDir(), "d.txt");
            File.WriteAllLines(path, lines, Encoding.Default);
            return path;
        }

        [Fact]
        public void MalformedLinesStopTheCheckAndAreListed()
        {
            Ui.Session(form =>
            {
                // The malformed line is caught before the check proceeds: timer1 stays off and
                // button1 is visible again for another try.
                Ui.Answer(() => Ui.Click(form, "button1"), Write("a;1", "broken line", "b;2"));
                Assert.Equal("В словаре есть неправильно оформленные строки. См. список. Исправьте и повторите!", Ui.Get<Label>(form, "label1").Text);
                Assert.Contains("broken line", Ui.Get<RichTextBox>(form, "richTextBox1").Text);
                Assert.False(Ui.Get<Timer>(form, "timer1").Enabled);
                Assert.True(Ui.Get<Button>(form, "button1").Visible);
            });
        }

        [Fact]
        public void NextWithoutDeletingAsksThenKeepsBothAndReportsRepeats()
        {
            Ui.Session(form =>
            {
                // The dictionary repeats the word a; Ticks waits until timer1 stops by itself.
                Ui.Answer(() => { Ui.Click(form, "button1"); Ui.Ticks(form); }, Write("a;1", "a;2"));
                // Answering No leaves timer1 off. Answering Yes at the next button8 click lets the
                // check finish, and OK closes the closing report, whose text is seen.Last().
                var seen = Ui.Answer(() => Ui.Click(form, "button8"), DialogResult.No);
                Assert.StartsWith("Вы не удалили одно из повторяющихся слов.", seen.Single());
                Assert.False(Ui.Get<Timer>(form, "timer1").Enabled);
                seen = Ui.Answer(() => { Ui.Click(form, "button8"); Ui.Ticks(form); }, DialogResult.Yes, DialogResult.OK);
                Assert.Equal("   В словаре остались повторяющиеся слова!", seen.Last());
                Assert.Equal("Словарь проверен! В словаре остались повторяющиеся слова!", Ui.Get<Label>(form, "label1").Text);
            });
        }

        [Fact]
        public void DemoLimitHoldsWhenLoadingAndWhenChecking()
        {
            Ui.Session(form =>
            {
                // 510 lines in the #ar-01# format, e.g. i = 7 gives w7#ar-01#;п7.
                string[] lines = Enumerable.Range(0, 510).Select(i => "w" + i + "#ar-01#;п" + i).ToArray();
                Ui.LogIn(form, "ADMIN", "admin");
                // Loading 501 lines keeps only 500 in workDict.
                var seen = Ui.LoadTxt(form, lines.Take(501).ToArray());
                Assert.Contains(" Демоверсия допускает работу со словарем не более 500 записей!", seen);
                Assert.Equal(500, Ui.Dict(form).Count);
                // Waits until the private fBlock is false before starting the check.
                Ui.Pump(() => !Ui.Get<bool>(form, "fBlock"));
                seen = Ui.Answer(() => { Ui.Click(form, "button1"); Ui.Ticks(form); }, Write(lines), DialogResult.OK);
                Assert.Equal(" Демоверсия работает только со словарем не более\n500 записей! 500 записей Вашего словаря проверено!", seen.Last());
                // viI below 510 shows the check ended before the last line.
                Assert.True(Ui.Get<int>(form, "viI") < lines.Length);
                Assert.DoesNotContain("Словарь проверен", Ui.Get<Label>(form, "label1").Text);
            });
        }

        [Fact]
        public void LoadWithoutFormatIsRefused()
        {
            Ui.Session(form =>
            {
                Ui.LogIn(form, "ADMIN", "admin");
                // Unlike LoadTxt, no format check box is checked, so button56 only shows a message
                // and workDict stays null.
                Assert.Equal("Не выбран тип выбираемого словаря!", Ui.Answer(() => Ui.Click(form, "button56"), DialogResult.OK).Single());
                Assert.Null(Ui.Dict(form));
            });
        }

        [Fact]
        public void EditingAndSavingNeedLogin()
        {
            Ui.Session(form =>
            {
                string login = "Для начала работы Вам необходимо пройти авторизацию - Меню File подменю Авторизация пользователя (ALT+A)";
                Assert.Equal(login, Ui.Answer(() => Ui.Click(form, "butAdd"), DialogResult.OK).Single());
                // Ui.Area sets Checked, yet it reads false afterwards: the click is refused and
                // undone.
                Assert.Equal(login, Ui.Answer(() => Assert.False(Ui.Area(form, "tableLayoutPanel5", 1).Checked), DialogResult.OK).Single());
                Assert.Equal(login, Ui.Answer(() => Ui.Click(form, "saveDicToolStripMenuItem"), DialogResult.OK).Single());
            });
        }

        [Fact]
        public void CorrectorMayNotDeletePickAreaOrSave()
        {
            Ui.Session(form =>
            {
                // The four arguments fill @p0 to @p3 of the new users row.
                new includeclass(Path.Combine(Ui.Dir, "firma.mdb")).iWriteBD("insert into users values (@p0, @p1, @p2, @p3)", "olga", "2", "КОРРЕКТОР", ";1;");
                Ui.LogIn(form, "olga", "2");
                Assert.Equal(OnlyAdminAndEditor, Ui.Answer(() => Ui.Click(form, "butDelet"), DialogResult.OK).Single());
                Assert.Equal(OnlyAdminAndEditor, Ui.Answer(() => Assert.False(Ui.Area(form, "tableLayoutPanel5", 1).Checked), DialogResult.OK).Single());
                // LoadTxt itself succeeds for this role, since Answer would fail on an unused path
                // reply; only the later button56 click is refused.
                Ui.LoadTxt(form, "a#ar-01#;а");
                Assert.Equal(OnlyAdminAndEditor, Ui.Answer(() => Ui.Click(form, "button56"), DialogResult.OK).Single());
            });
        }

        [Fact]
        public void MissingOrEmptyAreasTableIsReportedAtStart()
        {
            Ui.Session(form =>
            {
                // Clearing the pools frees pooled connections so the file can be deleted.
                SqliteConnection.ClearAllPools();
                File.Delete(Path.Combine(Ui.Dir, "firma.mdb"));
                // Restart runs inside Answer because startup opens dialogs; seen[1] is the second
                // of them.
                var seen = Ui.Answer(() => { form = Ui.Restart(form); Ui.Ticks(form); }, DialogResult.OK, DialogResult.OK);
                Assert.Equal("Ошибка при чтении из базы данных таблицы areas, Не прочитано ни одной записи, работа невозможна до устранения", seen[1]);
                Ui.MakeDatabase();
                new includeclass(Path.Combine(Ui.Dir, "firma.mdb")).iWriteBD("delete from areas");
                seen = Ui.Answer(() => { form = Ui.Restart(form); Ui.Ticks(form); }, DialogResult.OK, DialogResult.OK);
                Assert.Equal("В таблице areas нет записей", seen[0]);
                // Session's finally stops only the first form, so the restarted one is stopped
                // here.
                Ui.Stop(form);
            });
        }
    }
}
