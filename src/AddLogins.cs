/*
 * Dialog that adds one user to the users table of firma.mdb in the parent form's directory. The
 * caller must set myFormParent before the form loads, because Load reads the area names from it
 * and Add reads the directory from it. On Add, the code checks that login and password are filled
 * in, rejects a login that already exists, and then inserts the login, password, role text and
 * checked areas. The dialog stays open after a success so that more users can be entered.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MasterDictionaries
{
    /// <summary>
    /// Добавление пользователя в таблицу users базы firma.mdb
    /// </summary>
    public class AddLogins : Form
    {
        /// <summary>
        /// Owner form, set by the caller. Both handlers dereference it, so it must not be null when
        /// they run.
        /// </summary>
        internal Form1 myFormParent;
        private readonly TextBox textBoxLogin = new TextBox { Left = 120, Top = 15, Width = 220 };
        private readonly TextBox textBoxPassword = new TextBox { Left = 120, Top = 50, Width = 220 };
        private readonly ComboBox comboBoxRole = new ComboBox { Left = 120, Top = 85, Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckedListBox checkedListBoxAreas = new CheckedListBox { Left = 120, Top = 120, Width = 220, Height = 150, CheckOnClick = true };
        private readonly Button buttonAdd = new Button { Text = "Добавить", Left = 120, Top = 285, Width = 105 };
        private readonly Button buttonClose = new Button { Text = "Закрыть", Left = 235, Top = 285, Width = 105, DialogResult = DialogResult.Cancel };

        public AddLogins()
        {
            Text = "Добавление пользователя";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(360, 325);
            Controls.Add(new Label { Text = "Логин", Left = 15, Top = 18, Width = 100 });
            Controls.Add(new Label { Text = "Пароль", Left = 15, Top = 53, Width = 100 });
            Controls.Add(new Label { Text = "Роль", Left = 15, Top = 88, Width = 100 });
            Controls.Add(new Label { Text = "Области", Left = 15, Top = 123, Width = 100 });
            comboBoxRole.Items.AddRange(new object[] { "ADMIN", "РЕДАКТОР", "КОРРЕКТОР", "ПОЛЬЗОВАТЕЛЬ" });
            // Index 3 preselects the fourth role. The chosen item's text is written to the
            // database as-is.
            comboBoxRole.SelectedIndex = 3;
            Controls.AddRange(new Control[] { textBoxLogin, textBoxPassword, comboBoxRole, checkedListBoxAreas, buttonAdd, buttonClose });
            CancelButton = buttonClose;
            buttonAdd.Click += new EventHandler(buttonAdd_Click);
            Load += new EventHandler(AddLogins_Load);
        }

        private void AddLogins_Load(object sender, EventArgs e)
        {
            // области по номерам 1-8, с названиями из БД
            for (int i = 0; i < 8; i++)
            {
                // The list always gets eight items. When vsrgAreas is null or shorter, the missing
                // names are empty; with five names, items 6–8 read "6 ", "7 " and "8 ". Item i
                // stands for area number i+1.
                string sName = myFormParent.vsrgAreas != null && i < myFormParent.vsrgAreas.Length ? myFormParent.vsrgAreas[i] : string.Empty;
                checkedListBoxAreas.Items.Add((i + 1) + " " + sName);
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The login is trimmed but the password is not, so a login of only spaces counts as
            // empty, while spaces in a password are kept.
            string sLogin = textBoxLogin.Text.Trim();
            string sPassword = textBoxPassword.Text;
            string s;
            if (sLogin == string.Empty || sPassword == string.Empty)
            {
                s = "Не заданы логин или пароль!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            includeclass iclass = new includeclass(myFormParent.sCurDir + @"\firma.mdb");
            DataRow[] dataRowArray = iclass.drReaBD("select * from users where Логин=@p0", sLogin);
            // A null result means the read failed, and sError then holds the reason. Any returned
            // row means the login is already taken.
            if (dataRowArray == null || dataRowArray.Length > 0)
            {
                s = dataRowArray == null ? "Ошибка при чтении из базы данных таблицы users: " + iclass.sError
                    : "Пользователь " + sLogin + " уже есть!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // области хранятся как ;1;3;
            string sAreas = ";";
            // With items 1 and 3 checked (indices 0 and 2), the value becomes ";1;3;". With
            // nothing checked, it stays ";".
            foreach (int index in checkedListBoxAreas.CheckedIndices)
                sAreas += (index + 1) + ";";
            // Parameters bind by position to @p0–@p3. A return value of 1 is treated as a failed
            // write, and any other value counts as success.
            if (iclass.iWriteBD("insert into users (Логин, Пароль, Роль, Области) values (@p0, @p1, @p2, @p3)",
                sLogin, sPassword, comboBoxRole.Text, sAreas) == 1)
            {
                s = "Ошибка при записи в базу данных: " + iclass.sError;
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            s = "Пользователь " + sLogin + " добавлен!";
            MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Only the login and password are cleared; the role and the checked areas remain for
            // the next user.
            textBoxLogin.Text = string.Empty;
            textBoxPassword.Text = string.Empty;
        }
    }
}
