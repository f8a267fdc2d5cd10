namespace MasterDictionaries
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.zast = new System.Windows.Forms.ToolStripMenuItem();
            this.zast1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zast2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zast3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spravkaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ab1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.colorback = new System.Windows.Forms.ToolStripMenuItem();
            this.colorBackPazzl = new System.Windows.Forms.ToolStripMenuItem();
            this.forecolorlabel = new System.Windows.Forms.ToolStripMenuItem();
            this.colortext1 = new System.Windows.Forms.ToolStripMenuItem();
            this.colortext2 = new System.Windows.Forms.ToolStripMenuItem();
            this.colortext3 = new System.Windows.Forms.ToolStripMenuItem();
            this.forecolordic = new System.Windows.Forms.ToolStripMenuItem();
            this.forecolordct = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFramework = new System.Windows.Forms.ToolStripMenuItem();
            this.colorpandct = new System.Windows.Forms.ToolStripMenuItem();
            this.colorChapter = new System.Windows.Forms.ToolStripMenuItem();
            this.colordctbutton = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.richTextBox4 = new System.Windows.Forms.RichTextBox();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.button56 = new System.Windows.Forms.Button();
            this.button74 = new System.Windows.Forms.Button();
            this.button72 = new System.Windows.Forms.Button();
            this.button78 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.rbL1 = new System.Windows.Forms.RadioButton();
            this.rbL2 = new System.Windows.Forms.RadioButton();
            this.rbL3 = new System.Windows.Forms.RadioButton();
            this.rbL4 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.rtbChange = new System.Windows.Forms.RichTextBox();
            this.button70 = new System.Windows.Forms.Button();
            this.rtbTrans = new System.Windows.Forms.RichTextBox();
            this.button71 = new System.Windows.Forms.Button();
            this.butAdd = new System.Windows.Forms.Button();
            this.butChange = new System.Windows.Forms.Button();
            this.butDelet = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button77 = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.button119 = new System.Windows.Forms.Button();
            this.tbLpLang = new System.Windows.Forms.TableLayoutPanel();
            this.rbEnR = new System.Windows.Forms.RadioButton();
            this.rbRuE = new System.Windows.Forms.RadioButton();
            this.rbDeR = new System.Windows.Forms.RadioButton();
            this.rbRuD = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBox8 = new System.Windows.Forms.RichTextBox();
            this.button86 = new System.Windows.Forms.Button();
            this.button134 = new System.Windows.Forms.Button();
            this.richTextBox7 = new System.Windows.Forms.RichTextBox();
            this.button136 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.button66 = new System.Windows.Forms.Button();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.button69 = new System.Windows.Forms.Button();
            this.textBox52 = new System.Windows.Forms.TextBox();
            this.button73 = new System.Windows.Forms.Button();
            this.textBox53 = new System.Windows.Forms.TextBox();
            this.button75 = new System.Windows.Forms.Button();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.button76 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem, this.viewToolStripMenuItem, this.spravkaToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputToolStripMenuItem, this.addWordToolStripMenuItem, this.saveDicToolStripMenuItem, this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Text = "Файл";
            this.inputToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A;
            this.inputToolStripMenuItem.Text = "Авторизация пользователя";
            this.inputToolStripMenuItem.Click += new System.EventHandler(this.inputToolStripMenuItem_Click);
            this.addWordToolStripMenuItem.Text = "Добавить слово в словарь";
            this.addWordToolStripMenuItem.Click += new System.EventHandler(this.addWordToolStripMenuItem_Click);
            this.saveDicToolStripMenuItem.Text = "Сохранить словарь";
            this.saveDicToolStripMenuItem.Click += new System.EventHandler(this.saveDicToolStripMenuItem_Click);
            this.exitToolStripMenuItem.Text = "Выход";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewButton, this.zast, this.zast1ToolStripMenuItem, this.zast2ToolStripMenuItem, this.zast3ToolStripMenuItem});
            this.viewToolStripMenuItem.Text = "Вид";
            this.ViewButton.CheckOnClick = true;
            this.ViewButton.Text = "Крупные значки панели инструментов";
            this.ViewButton.Click += new System.EventHandler(this.ViewButton_Click);
            this.zast.CheckOnClick = true;
            this.zast.Text = "Показывать заставку при запуске";
            this.zast1ToolStripMenuItem.Text = "Экспорт заставки в файл...";
            this.zast1ToolStripMenuItem.Click += new System.EventHandler(this.zast1ToolStripMenuItem_Click);
            this.zast2ToolStripMenuItem.Text = "Загрузить картинку заставки...";
            this.zast2ToolStripMenuItem.Click += new System.EventHandler(this.zast2ToolStripMenuItem_Click);
            this.zast3ToolStripMenuItem.Text = "Сохранить картинку как заставку";
            this.zast3ToolStripMenuItem.Click += new System.EventHandler(this.zast3ToolStripMenuItem_Click);
            this.spravkaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem, this.ab1ToolStripMenuItem});
            this.spravkaToolStripMenuItem.Text = "Справка";
            this.helpToolStripMenuItem.Text = "Помощь";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            this.ab1ToolStripMenuItem.Text = "О программе";
            this.ab1ToolStripMenuItem.Click += new System.EventHandler(this.ab1ToolStripMenuItem_Click);
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripDropDownButton1});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripButton1.Image = vMakeIcon(System.Drawing.Color.SteelBlue);
            this.toolStripButton1.Text = "Авторизация";
            this.toolStripButton1.Click += new System.EventHandler(this.inputToolStripMenuItem_Click);
            this.toolStripButton2.Image = vMakeIcon(System.Drawing.Color.SeaGreen);
            this.toolStripButton2.Text = "Открыть проверяемый словарь";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            this.toolStripButton3.Image = vMakeIcon(System.Drawing.Color.DarkOrange);
            this.toolStripButton3.Text = "Открыть сформированный словарь";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.toolStripDropDownButton1.Image = vMakeIcon(System.Drawing.Color.MediumOrchid);
            this.toolStripDropDownButton1.Text = "Цвета";
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorback, this.colorBackPazzl, this.forecolorlabel, this.colortext1, this.colortext2, this.colortext3,
            this.forecolordic, this.forecolordct, this.colorFramework, this.colorpandct, this.colorChapter, this.colordctbutton});
            this.colorback.Text = "Фон страницы проверки";
            this.colorback.Click += new System.EventHandler(this.colorback_Click);
            this.colorBackPazzl.Text = "Фон кнопок проверки";
            this.colorBackPazzl.Click += new System.EventHandler(this.colorBackPazzl_Click);
            this.forecolorlabel.Text = "Цвет надписей проверки";
            this.forecolorlabel.Click += new System.EventHandler(this.forecolorlabel_Click);
            this.colortext1.Text = "Цвет текста проверки";
            this.colortext1.Click += new System.EventHandler(this.colortext1_Click);
            this.colortext2.Text = "Цвет текста редактирования";
            this.colortext2.Click += new System.EventHandler(this.colortext2_Click);
            this.colortext3.Text = "Цвет текста перевода";
            this.colortext3.Click += new System.EventHandler(this.colortext3_Click);
            this.forecolordic.Text = "Цвет надписей редактирования";
            this.forecolordic.Click += new System.EventHandler(this.forecolordic_Click);
            this.forecolordct.Text = "Цвет надписей перевода";
            this.forecolordct.Click += new System.EventHandler(this.forecolordct_Click);
            this.colorFramework.Text = "Фон страницы редактирования";
            this.colorFramework.Click += new System.EventHandler(this.colorFramework_Click);
            this.colorpandct.Text = "Фон страницы перевода";
            this.colorpandct.Click += new System.EventHandler(this.colorpandct_Click);
            this.colorChapter.Text = "Фон кнопок редактирования";
            this.colorChapter.Click += new System.EventHandler(this.colorChapter_Click);
            this.colordctbutton.Text = "Фон кнопок перевода";
            this.colordctbutton.Click += new System.EventHandler(this.colordctbutton_Click);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(230, 26);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Text = "Проверка словарей";
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Text = "Редактирование словарей";
            this.tabPage3.Controls.Add(this.tableLayoutPanel4);
            this.tabPage3.Text = "Перевод";
            this.tabPage4.Controls.Add(this.tableLayoutPanel3);
            this.tabPage4.Text = "Настройки";
            //
            // tableLayoutPanel1: проверка словарей
            //
            vTable(this.tableLayoutPanel1, 4, new float[] { 8, 8, 7, 6, 20, 6, 20, 8, 8 });
            vPut(this.tableLayoutPanel1, this.label1, 0, 0, 4);
            vPut(this.tableLayoutPanel1, this.label7, 0, 1, 1);
            vPut(this.tableLayoutPanel1, this.checkBox1, 1, 1, 1);
            vPut(this.tableLayoutPanel1, this.checkBox2, 2, 1, 1);
            vPut(this.tableLayoutPanel1, this.checkBox3, 3, 1, 1);
            vPut(this.tableLayoutPanel1, this.button1, 0, 2, 2);
            vPut(this.tableLayoutPanel1, this.button10, 2, 2, 1);
            vPut(this.tableLayoutPanel1, this.progressBar1, 3, 2, 1);
            vPut(this.tableLayoutPanel1, this.label3, 0, 3, 1);
            vPut(this.tableLayoutPanel1, this.richTextBox2, 1, 3, 3);
            vPut(this.tableLayoutPanel1, this.richTextBox1, 0, 4, 4);
            vPut(this.tableLayoutPanel1, this.label6, 0, 5, 1);
            vPut(this.tableLayoutPanel1, this.richTextBox4, 1, 5, 3);
            vPut(this.tableLayoutPanel1, this.richTextBox3, 0, 6, 4);
            vPut(this.tableLayoutPanel1, this.button3, 0, 7, 1);
            vPut(this.tableLayoutPanel1, this.button2, 1, 7, 1);
            vPut(this.tableLayoutPanel1, this.button4, 2, 7, 1);
            vPut(this.tableLayoutPanel1, this.button5, 3, 7, 1);
            vPut(this.tableLayoutPanel1, this.button9, 0, 8, 2);
            vPut(this.tableLayoutPanel1, this.button8, 2, 8, 2);
            this.label1.Text = "Выберите словарь для проверки ";
            this.checkBox1.Text = "Словарь .doc";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox2.Text = "Словарь .txt (Unicode)";
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            this.checkBox3.Text = "Словарь .txt (ANSI)";
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            this.button1.Text = "Выбрать словарь для проверки";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button10.Text = "Сохранить словарь";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.button3.Text = "Удалить первую строку";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button2.Text = "Удалить вторую строку";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button4.Text = "Перенести перевод второй строки в первую";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button5.Text = "Перенести перевод первой строки во вторую";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button9.Text = "Восстановить строки";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.button8.Text = "Продолжить проверку";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            //
            // tableLayoutPanel2: редактирование словарей
            //
            vTable(this.tableLayoutPanel2, 4, new float[] { 6, 7, 7, 14, 12, 16, 7, 7, 24 });
            vPut(this.tableLayoutPanel2, this.label8, 0, 0, 4);
            vPut(this.tableLayoutPanel2, this.checkBox5, 0, 1, 1);
            vPut(this.tableLayoutPanel2, this.checkBox6, 1, 1, 1);
            vPut(this.tableLayoutPanel2, this.checkBox7, 2, 1, 1);
            vPut(this.tableLayoutPanel2, this.button56, 3, 1, 1);
            vPut(this.tableLayoutPanel2, this.button74, 0, 2, 1);
            vPut(this.tableLayoutPanel2, this.button72, 1, 2, 1);
            vPut(this.tableLayoutPanel2, this.button78, 2, 2, 1);
            vPut(this.tableLayoutPanel2, this.button7, 3, 2, 1);
            vPut(this.tableLayoutPanel2, this.tableLayoutPanel6, 0, 3, 1);
            vPut(this.tableLayoutPanel2, this.tableLayoutPanel5, 1, 3, 3);
            vPut(this.tableLayoutPanel2, this.rtbChange, 0, 4, 3);
            vPut(this.tableLayoutPanel2, this.button70, 3, 4, 1);
            vPut(this.tableLayoutPanel2, this.rtbTrans, 0, 5, 3);
            vPut(this.tableLayoutPanel2, this.button71, 3, 5, 1);
            vPut(this.tableLayoutPanel2, this.butAdd, 0, 6, 1);
            vPut(this.tableLayoutPanel2, this.butChange, 1, 6, 1);
            vPut(this.tableLayoutPanel2, this.butDelet, 2, 6, 1);
            vPut(this.tableLayoutPanel2, this.button25, 3, 6, 1);
            vPut(this.tableLayoutPanel2, this.button24, 0, 7, 1);
            vPut(this.tableLayoutPanel2, this.button77, 3, 7, 1);
            vPut(this.tableLayoutPanel2, this.flowLayoutPanel1, 0, 8, 4);
            this.checkBox5.Text = "Словарь .doc";
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            this.checkBox6.Text = "Словарь .txt (Unicode)";
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            this.checkBox7.Text = "Словарь .txt (ANSI)";
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            this.button56.Text = "Загрузить проверенный словарь для редактирования";
            this.button56.Click += new System.EventHandler(this.button56_Click);
            this.button74.Text = "Создать новый словарь";
            this.button74.Click += new System.EventHandler(this.button74_Click);
            this.button72.Text = "Выгрузить словарь";
            this.button72.Click += new System.EventHandler(this.button72_Click);
            this.button78.Text = "Очистить поля";
            this.button78.Click += new System.EventHandler(this.button78_Click);
            this.button7.Text = "Найти перевод";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            vTable(this.tableLayoutPanel6, 1, new float[] { 25, 25, 25, 25 });
            vRadio(this.tableLayoutPanel6, this.rbL1, "Англо-Русский", "1", 0, 0, null);
            vRadio(this.tableLayoutPanel6, this.rbL2, "Русско-Английский", "2", 0, 1, null);
            vRadio(this.tableLayoutPanel6, this.rbL3, "Немецко-Русский", "3", 0, 2, null);
            vRadio(this.tableLayoutPanel6, this.rbL4, "Русско-Немецкий", "4", 0, 3, null);
            vTable(this.tableLayoutPanel5, 2, new float[] { 25, 25, 25, 25 });
            vAreaRadios(this.tableLayoutPanel5, this.rbO1_CheckedChanged);
            this.rtbChange.Font = new System.Drawing.Font("Arial", 11F);
            this.button70.Text = "Вставить слово из буфера";
            this.button70.Click += new System.EventHandler(this.button70_Click);
            this.rtbTrans.Font = new System.Drawing.Font("Arial", 11F);
            this.rtbTrans.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtbTrans_KeyUp);
            this.button71.Text = "Вставить перевод из буфера";
            this.button71.Click += new System.EventHandler(this.button71_Click);
            this.butAdd.Text = "Добавить запись";
            this.butAdd.Click += new System.EventHandler(this.button6_Click);
            this.butChange.Text = "Изменить перевод";
            this.butChange.Click += new System.EventHandler(this.button15_Click);
            this.butDelet.Text = "Удалить запись";
            this.butDelet.Click += new System.EventHandler(this.button13_Click);
            this.button25.Text = "Добавить перевод из буфера с разделителями";
            this.button25.Click += new System.EventHandler(this.button25_Click);
            this.button24.Text = ",";
            this.button24.Click += new System.EventHandler(this.button24_Click);
            this.button77.Text = "Найти по переводу";
            this.button77.Click += new System.EventHandler(this.button77_Click);
            this.flowLayoutPanel1.AutoScroll = true;
            //
            // tableLayoutPanel4: перевод
            //
            vTable(this.tableLayoutPanel4, 4, new float[] { 7, 8, 16, 14, 47, 8 });
            vPut(this.tableLayoutPanel4, this.label11, 0, 0, 4);
            vPut(this.tableLayoutPanel4, this.checkBox9, 0, 1, 1);
            vPut(this.tableLayoutPanel4, this.checkBox10, 1, 1, 1);
            vPut(this.tableLayoutPanel4, this.checkBox11, 2, 1, 1);
            vPut(this.tableLayoutPanel4, this.button119, 3, 1, 1);
            vPut(this.tableLayoutPanel4, this.tbLpLang, 0, 2, 1);
            vPut(this.tableLayoutPanel4, this.tableLayoutPanel7, 1, 2, 3);
            vPut(this.tableLayoutPanel4, this.richTextBox8, 0, 3, 2);
            vPut(this.tableLayoutPanel4, this.button86, 2, 3, 1);
            vPut(this.tableLayoutPanel4, this.button134, 3, 3, 1);
            vPut(this.tableLayoutPanel4, this.richTextBox7, 0, 4, 4);
            vPut(this.tableLayoutPanel4, this.button136, 3, 5, 1);
            this.checkBox9.Text = "Словарь .doc";
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            this.checkBox10.Text = "Словарь .txt (Unicode)";
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            this.checkBox11.Text = "Словарь .txt (ANSI)";
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            this.button119.Text = "Загрузить словарь для поиска";
            this.button119.Click += new System.EventHandler(this.button119_Click);
            vTable(this.tbLpLang, 1, new float[] { 25, 25, 25, 25 });
            vRadio(this.tbLpLang, this.rbEnR, "Англо-Русский", "1", 0, 0, this.rbEnR_CheckedChanged);
            vRadio(this.tbLpLang, this.rbRuE, "Русско-Английский", "2", 0, 1, this.rbEnR_CheckedChanged);
            vRadio(this.tbLpLang, this.rbDeR, "Немецко-Русский", "3", 0, 2, this.rbEnR_CheckedChanged);
            vRadio(this.tbLpLang, this.rbRuD, "Русско-Немецкий", "4", 0, 3, this.rbEnR_CheckedChanged);
            vTable(this.tableLayoutPanel7, 2, new float[] { 25, 25, 25, 25 });
            vAreaRadios(this.tableLayoutPanel7, this.rbEnR_CheckedChanged);
            this.richTextBox8.Font = new System.Drawing.Font("Arial", 11F);
            this.richTextBox8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBox8_KeyUp);
            this.button86.Text = "Найти перевод";
            this.button86.Click += new System.EventHandler(this.button86_Click);
            this.button134.Text = "Вставить из буфера и перевести";
            this.button134.Click += new System.EventHandler(this.button134_Click);
            this.richTextBox7.Font = new System.Drawing.Font("Arial", 11F);
            this.richTextBox7.ReadOnly = true;
            this.button136.Text = "Выгрузить словарь";
            this.button136.Click += new System.EventHandler(this.button136_Click);
            //
            // tableLayoutPanel3: настройки (50 полей сокращений добавляет конструктор)
            //
            vTable(this.tableLayoutPanel3, 10, new float[] { 7, 7, 7, 7, 7, 7, 7, 7, 7, 37 });
            vPut(this.tableLayoutPanel3, this.button66, 0, 5, 3);
            vPut(this.tableLayoutPanel3, this.textBox51, 0, 6, 1);
            vPut(this.tableLayoutPanel3, this.button69, 1, 6, 3);
            vPut(this.tableLayoutPanel3, this.textBox52, 0, 7, 1);
            vPut(this.tableLayoutPanel3, this.button73, 1, 7, 3);
            vPut(this.tableLayoutPanel3, this.textBox53, 5, 6, 1);
            vPut(this.tableLayoutPanel3, this.button75, 6, 6, 3);
            vPut(this.tableLayoutPanel3, this.textBox54, 5, 7, 1);
            vPut(this.tableLayoutPanel3, this.button76, 6, 7, 3);
            vPut(this.tableLayoutPanel3, this.pictureBox1, 0, 8, 10);
            this.tableLayoutPanel3.SetRowSpan(this.pictureBox1, 2);
            this.button66.Text = "Сохранить сокращения";
            this.button66.Click += new System.EventHandler(this.button66_Click);
            this.button69.Text = "Задать разделитель вариантов перевода";
            this.button69.Click += new System.EventHandler(this.button69_Click);
            this.button73.Text = "Задать разделитель слова и перевода";
            this.button73.Click += new System.EventHandler(this.button73_Click);
            this.button75.Text = "Задать символ строки-разделителя";
            this.button75.Click += new System.EventHandler(this.button75_Click);
            this.textBox54.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox54_KeyPress);
            this.button76.Text = "Задать число символов разделителя";
            this.button76.Click += new System.EventHandler(this.button76_Click);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // timer1
            //
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // Form1
            //
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "MasterDictionaries - мастер словарей";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResizeBegin += new System.EventHandler(this.Form1_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Table panel filling its parent: equal columns, rows in percent.</summary>
        private static void vTable(System.Windows.Forms.TableLayoutPanel panel, int columns, float[] rows)
        {
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.ColumnCount = columns;
            for (int i = 0; i < columns; i++)
                panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F / columns));
            panel.RowCount = rows.Length;
            foreach (float row in rows)
                panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, row));
        }

        private static void vPut(System.Windows.Forms.TableLayoutPanel panel, System.Windows.Forms.Control control, int column, int row, int span)
        {
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Controls.Add(control, column, row);
            panel.SetColumnSpan(control, span);
        }

        private static void vRadio(System.Windows.Forms.TableLayoutPanel panel, System.Windows.Forms.RadioButton radio, string text, string tag, int column, int row, System.EventHandler checkedChanged)
        {
            radio.Text = text;
            radio.Tag = tag;
            vPut(panel, radio, column, row, 1);
            if (checkedChanged != null)
                radio.CheckedChanged += checkedChanged;
        }

        /// <summary>Eight area buttons, Tag 1–8; Form1_Load puts the names from firma.mdb on them.</summary>
        private static void vAreaRadios(System.Windows.Forms.TableLayoutPanel panel, System.EventHandler checkedChanged)
        {
            for (int i = 0; i < 8; i++)
                vRadio(panel, new System.Windows.Forms.RadioButton(), "Область " + (i + 1), (i + 1).ToString(), i / 4, i % 4, checkedChanged);
        }

        /// <summary>Toolbar picture: a filled square of the given colour.</summary>
        private static System.Drawing.Image vMakeIcon(System.Drawing.Color color)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(32, 32);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(color))
                g.FillRectangle(brush, 2, 2, 28, 28);
            return bitmap;
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addWordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveDicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewButton;
        private System.Windows.Forms.ToolStripMenuItem zast;
        private System.Windows.Forms.ToolStripMenuItem zast1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zast2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zast3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spravkaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ab1ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem colorback;
        private System.Windows.Forms.ToolStripMenuItem colorBackPazzl;
        private System.Windows.Forms.ToolStripMenuItem forecolorlabel;
        private System.Windows.Forms.ToolStripMenuItem colortext1;
        private System.Windows.Forms.ToolStripMenuItem colortext2;
        private System.Windows.Forms.ToolStripMenuItem colortext3;
        private System.Windows.Forms.ToolStripMenuItem forecolordic;
        private System.Windows.Forms.ToolStripMenuItem forecolordct;
        private System.Windows.Forms.ToolStripMenuItem colorFramework;
        private System.Windows.Forms.ToolStripMenuItem colorpandct;
        private System.Windows.Forms.ToolStripMenuItem colorChapter;
        private System.Windows.Forms.ToolStripMenuItem colordctbutton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RichTextBox richTextBox4;
        private System.Windows.Forms.RichTextBox richTextBox3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.Button button56;
        private System.Windows.Forms.Button button74;
        private System.Windows.Forms.Button button72;
        private System.Windows.Forms.Button button78;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.RadioButton rbL1;
        private System.Windows.Forms.RadioButton rbL2;
        private System.Windows.Forms.RadioButton rbL3;
        private System.Windows.Forms.RadioButton rbL4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.RichTextBox rtbChange;
        private System.Windows.Forms.Button button70;
        private System.Windows.Forms.RichTextBox rtbTrans;
        private System.Windows.Forms.Button button71;
        private System.Windows.Forms.Button butAdd;
        private System.Windows.Forms.Button butChange;
        private System.Windows.Forms.Button butDelet;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Button button77;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.Button button119;
        private System.Windows.Forms.TableLayoutPanel tbLpLang;
        private System.Windows.Forms.RadioButton rbEnR;
        private System.Windows.Forms.RadioButton rbRuE;
        private System.Windows.Forms.RadioButton rbDeR;
        private System.Windows.Forms.RadioButton rbRuD;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.RichTextBox richTextBox8;
        private System.Windows.Forms.Button button86;
        private System.Windows.Forms.Button button134;
        private System.Windows.Forms.RichTextBox richTextBox7;
        private System.Windows.Forms.Button button136;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button button66;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.Button button69;
        private System.Windows.Forms.TextBox textBox52;
        private System.Windows.Forms.Button button73;
        private System.Windows.Forms.TextBox textBox53;
        private System.Windows.Forms.Button button75;
        private System.Windows.Forms.TextBox textBox54;
        private System.Windows.Forms.Button button76;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
