namespace midi
{
    partial class MainForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnImperialWithMessages = new System.Windows.Forms.Button();
            this.btnImperialWithNotes = new System.Windows.Forms.Button();
            this.btnElCondorPasaWithNotes = new System.Windows.Forms.Button();
            this.btnElCondorPasaWithMessages = new System.Windows.Forms.Button();
            this.btnChordTester = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbTemplate = new System.Windows.Forms.ComboBox();
            this.btnPlayChords = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnGoOn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbDevices = new System.Windows.Forms.ListBox();
            this.btnTestChord = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnImperialWithMessages
            // 
            this.btnImperialWithMessages.Location = new System.Drawing.Point(12, 12);
            this.btnImperialWithMessages.Name = "btnImperialWithMessages";
            this.btnImperialWithMessages.Size = new System.Drawing.Size(260, 23);
            this.btnImperialWithMessages.TabIndex = 0;
            this.btnImperialWithMessages.Text = "Имперский марш (поток сообщений)";
            this.btnImperialWithMessages.UseVisualStyleBackColor = true;
            this.btnImperialWithMessages.Click += new System.EventHandler(this.btnImperialWithMessages_Click);
            // 
            // btnImperialWithNotes
            // 
            this.btnImperialWithNotes.Location = new System.Drawing.Point(12, 41);
            this.btnImperialWithNotes.Name = "btnImperialWithNotes";
            this.btnImperialWithNotes.Size = new System.Drawing.Size(260, 23);
            this.btnImperialWithNotes.TabIndex = 1;
            this.btnImperialWithNotes.Text = "Имперский марш (по нотам)";
            this.btnImperialWithNotes.UseVisualStyleBackColor = true;
            this.btnImperialWithNotes.Click += new System.EventHandler(this.btnImperialWithNotes_Click);
            // 
            // btnElCondorPasaWithNotes
            // 
            this.btnElCondorPasaWithNotes.Location = new System.Drawing.Point(12, 70);
            this.btnElCondorPasaWithNotes.Name = "btnElCondorPasaWithNotes";
            this.btnElCondorPasaWithNotes.Size = new System.Drawing.Size(260, 23);
            this.btnElCondorPasaWithNotes.TabIndex = 2;
            this.btnElCondorPasaWithNotes.Text = "El Condor Pasa (по нотам)";
            this.btnElCondorPasaWithNotes.UseVisualStyleBackColor = true;
            this.btnElCondorPasaWithNotes.Click += new System.EventHandler(this.btnElCondorPasaWithNotes_Click);
            // 
            // btnElCondorPasaWithMessages
            // 
            this.btnElCondorPasaWithMessages.Location = new System.Drawing.Point(12, 99);
            this.btnElCondorPasaWithMessages.Name = "btnElCondorPasaWithMessages";
            this.btnElCondorPasaWithMessages.Size = new System.Drawing.Size(260, 23);
            this.btnElCondorPasaWithMessages.TabIndex = 3;
            this.btnElCondorPasaWithMessages.Text = "El Condor Pasa (поток сообщений)";
            this.btnElCondorPasaWithMessages.UseVisualStyleBackColor = true;
            this.btnElCondorPasaWithMessages.Click += new System.EventHandler(this.btnElCondorPasaWithMessages_Click);
            // 
            // btnChordTester
            // 
            this.btnChordTester.Location = new System.Drawing.Point(12, 128);
            this.btnChordTester.Name = "btnChordTester";
            this.btnChordTester.Size = new System.Drawing.Size(260, 23);
            this.btnChordTester.TabIndex = 4;
            this.btnChordTester.Text = "Тестер аккордов";
            this.btnChordTester.UseVisualStyleBackColor = true;
            this.btnChordTester.Click += new System.EventHandler(this.btnChordTester_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(186, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "El Condor Pasa с аккомпанементом";
            // 
            // cbTemplate
            // 
            this.cbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplate.FormattingEnabled = true;
            this.cbTemplate.Items.AddRange(new object[] {
            "Шаблон 1",
            "Шаблон 2",
            "Шаблон 3",
            "Шаблон 4"});
            this.cbTemplate.Location = new System.Drawing.Point(12, 190);
            this.cbTemplate.Name = "cbTemplate";
            this.cbTemplate.Size = new System.Drawing.Size(121, 21);
            this.cbTemplate.TabIndex = 6;
            // 
            // btnPlayChords
            // 
            this.btnPlayChords.Location = new System.Drawing.Point(139, 189);
            this.btnPlayChords.Name = "btnPlayChords";
            this.btnPlayChords.Size = new System.Drawing.Size(100, 23);
            this.btnPlayChords.TabIndex = 7;
            this.btnPlayChords.Text = "Воспроизвести";
            this.btnPlayChords.UseVisualStyleBackColor = true;
            this.btnPlayChords.Click += new System.EventHandler(this.btnPlayChords_Click);
            // 
            // btnPause
            // 
            this.btnPause.Enabled = false;
            this.btnPause.Location = new System.Drawing.Point(245, 189);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(100, 23);
            this.btnPause.TabIndex = 8;
            this.btnPause.Text = "Пауза";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnGoOn
            // 
            this.btnGoOn.Enabled = false;
            this.btnGoOn.Location = new System.Drawing.Point(351, 189);
            this.btnGoOn.Name = "btnGoOn";
            this.btnGoOn.Size = new System.Drawing.Size(100, 23);
            this.btnGoOn.TabIndex = 9;
            this.btnGoOn.Text = "Продолжить";
            this.btnGoOn.UseVisualStyleBackColor = true;
            this.btnGoOn.Click += new System.EventHandler(this.btnGoOn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 230);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Устройства MIDI";
            // 
            // lbDevices
            // 
            this.lbDevices.FormattingEnabled = true;
            this.lbDevices.Location = new System.Drawing.Point(12, 250);
            this.lbDevices.Name = "lbDevices";
            this.lbDevices.Size = new System.Drawing.Size(439, 95);
            this.lbDevices.TabIndex = 11;
            // 
            // btnTestChord
            // 
            this.btnTestChord.Location = new System.Drawing.Point(12, 355);
            this.btnTestChord.Name = "btnTestChord";
            this.btnTestChord.Size = new System.Drawing.Size(260, 23);
            this.btnTestChord.TabIndex = 12;
            this.btnTestChord.Text = "Тестовый аккорд";
            this.btnTestChord.UseVisualStyleBackColor = true;
            this.btnTestChord.Click += new System.EventHandler(this.btnTestChord_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 390);
            this.Controls.Add(this.btnTestChord);
            this.Controls.Add(this.lbDevices);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnGoOn);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnPlayChords);
            this.Controls.Add(this.cbTemplate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnChordTester);
            this.Controls.Add(this.btnElCondorPasaWithMessages);
            this.Controls.Add(this.btnElCondorPasaWithNotes);
            this.Controls.Add(this.btnImperialWithNotes);
            this.Controls.Add(this.btnImperialWithMessages);
            this.Name = "MainForm";
            this.Text = "MIDI";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnImperialWithMessages;
        private System.Windows.Forms.Button btnImperialWithNotes;
        private System.Windows.Forms.Button btnElCondorPasaWithNotes;
        private System.Windows.Forms.Button btnElCondorPasaWithMessages;
        private System.Windows.Forms.Button btnChordTester;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbTemplate;
        private System.Windows.Forms.Button btnPlayChords;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnGoOn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lbDevices;
        private System.Windows.Forms.Button btnTestChord;
    }
}
