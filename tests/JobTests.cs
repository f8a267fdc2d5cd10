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
    /// <summary>One short test a job (J1–J18 of the design), through Form1 as the program joins it.</summary>
    public class JobTests
    {
        static readonly string[] AreaNames = { "Общая лексика", "Техника", "Медицина", "Экономика", "Юриспруденция", "Информатика", "Наука", "Разговорная речь" };

        [Fact]
        public void J01_StartShowsAreasFromDatabaseAndReadsSettingsBack()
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
                    Assert.Equal(",", key.GetValue("sDelimiter2"));
                    key.SetValue("sDelimiter2", "|");
                }
                form = Ui.Restart(form);
                Assert.Equal("|", Ui.Get<Button>(form, "button24").Text);
                Assert.Equal("|", Ui.Get<TextBox>(form, "textBox51").Text);
                Ui.Stop(form);
            });
        }

        [Fact]
        public void J02_LoginRefusesWrongPasswordThenLetsAdminIn()
        {
            Ui.Session(form =>
            {
                var seen = Ui.Answer(() => Ui.Click(form, "inputToolStripMenuItem"),
                    (Action<Form>)(d => { Ui.Fill(d, "ADMIN", "wrong"); Ui.Fill(d, "", ""); Ui.Fill(d, "ADMIN", "admin"); }),
                    DialogResult.OK, DialogResult.OK, DialogResult.No);
                Assert.Equal(new[] { "Авторизация пользователя", "Неверный логин или пароль!", "Не заданы логин или пароль!", "Добавить нового пользователя?" }, seen);
                Assert.Equal("ADMIN", Ui.Get<string>(form, "SessionRole"));
                Assert.True(Ui.Get<Button>(form, "butDelet").Enabled);
            });
        }
    }
}
