/*
 * Builds a fixed-size About dialog entirely in code, showing the product name, the version and the
 * assembly description, with an OK button that closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace MasterDictionaries
{
    /// <summary>
    /// О программе
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Text = "О программе " + Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 170);
            Controls.Add(new Label { Text = Application.ProductName, Left = 15, Top = 15, Width = 390 });
            Controls.Add(new Label { Text = "Версия " + Application.ProductVersion, Left = 15, Top = 45, Width = 390 });
            // The text comes from the executing assembly's AssemblyDescriptionAttribute, so that
            // attribute must be present: GetCustomAttribute returns null when it is absent, and
            // Description is read from the result.
            Controls.Add(new Label
            {
                Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description,
                Left = 15, Top = 75, Width = 390, Height = 40
            });
            // DialogResult.OK closes the form when it is shown modally, and the Click handler's
            // Close covers a modeless Show. AcceptButton lets Enter press the button.
            Button buttonOK = new Button { Text = "OK", Left = 320, Top = 130, Width = 85, DialogResult = DialogResult.OK };
            buttonOK.Click += (sender, e) => Close();
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
        }
    }
}
