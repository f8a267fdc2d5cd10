/*
 * Shows a fixed-size dialog that checks a login and password against the users table and, on
 * success, stores the session login and role on the parent Form1. The OK handler trims the login,
 * reads the matching rows through includeclass with the login bound as @p0, and compares the first
 * row's password exactly. It then sets SessionLogin and SessionRole, unblocks editing for ADMIN
 * and РЕДАКТОР, and offers ADMIN the chance to add users. myFormParent must be assigned before OK
 * is clicked, because the handler reads its sCurDir and writes its session fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MasterDictionaries
{
    /// <summary>
    /// Авторизация пользователя по таблице users базы firma.mdb
    /// </summary>
    public class Login : Form
    {
        /// <summary>
        /// Gives the folder that holds firma.mdb and receives the session login and role.
        /// </summary>
        internal Form1 myFormParent;
        private readonly TextBox textBoxLogin = new TextBox { Left = 120, Top = 15, Width = 200 };
        private readonly TextBox textBoxPassword = new TextBox { Left = 120, Top = 50, Width = 200, UseSystemPasswordChar = true };
        private readonly Button buttonOK = new Button { Text = "Вход", Left = 120, Top = 90, Width = 95 };
        /// <summary>
        /// Only Cancel has a preset DialogResult, so a failed OK attempt leaves the dialog open for
        /// another try.
        /// </summary>
        private readonly Button buttonCancel = new Button { Text = "Отмена", Left = 225, Top = 90, Width = 95, DialogResult = DialogResult.Cancel };

        public Login()
        {
            Text = "Авторизация пользователя";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(340, 130);
            Controls.Add(new Label { Text = "Логин", Left = 15, Top = 18, Width = 100 });
            Controls.Add(new Label { Text = "Пароль", Left = 15, Top = 53, Width = 100 });
            Controls.AddRange(new Control[] { textBoxLogin, textBoxPassword, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            buttonOK.Click += new EventHandler(buttonOK_Click);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only the login is trimmed, so spaces in the password count toward the exact
            // comparison.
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
            // A null result means the read failed and sError holds the reason; an empty array
            // means no such login.
            DataRow[] dataRowArray = iclass.drReaBD("select * from users where Логин=@p0", sLogin);
            if (dataRowArray == null)
            {
                s = "Ошибка при чтении из базы данных таблицы users: " + iclass.sError;
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An unknown login and a wrong password give the same message. When several rows share
            // a login, only the first is compared.
            if (dataRowArray.Length == 0 || dataRowArray[0]["Пароль"].ToString() != sPassword)
            {
                s = "Неверный логин или пароль!";
                MessageBox.Show(s, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            myFormParent.SessionLogin = sLogin;
            myFormParent.SessionRole = dataRowArray[0]["Роль"].ToString();
            // Both ADMIN and РЕДАКТОР unblock editing; any other role leaves the parent as it was.
            if (myFormParent.SessionRole == "ADMIN" || myFormParent.SessionRole == "РЕДАКТОР")
                myFormParent.vSetAntiBlock();
            DialogResult = DialogResult.OK;
            if (myFormParent.SessionRole == "ADMIN")
            {
                s = "Добавить нового пользователя?";
                // The default button is No (Button2), so pressing Enter does not open the add-user
                // dialog.
                if (MessageBox.Show(s, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    myFormParent.vAddLogins();
            }
        }
    }
}
