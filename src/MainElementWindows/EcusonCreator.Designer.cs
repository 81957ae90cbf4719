namespace BelroRio.MainElementWindows
{
    partial class EcusonCreator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EcusonCreator));
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.leftContainer = new System.Windows.Forms.SplitContainer();
            this.eleviLabel = new System.Windows.Forms.Label();
            this.NamesListBox = new System.Windows.Forms.ListBox();
            this.bottomContainer = new System.Windows.Forms.SplitContainer();
            this.AddBtn = new System.Windows.Forms.Button();
            this.DeleteBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.themeBox = new System.Windows.Forms.ComboBox();
            this.generateBtn = new System.Windows.Forms.Button();
            this.previzualizareLabel = new System.Windows.Forms.Label();
            this.previewBox = new System.Windows.Forms.PictureBox();
            this.numeleClaseiTextBox = new System.Windows.Forms.TextBox();
            this.institutiaTextBox = new System.Windows.Forms.TextBox();
            this.numeleClaseiLabel = new System.Windows.Forms.Label();
            this.institutiaLabel = new System.Windows.Forms.Label();
            this.mainContainer.Panel1.SuspendLayout();
            this.mainContainer.Panel2.SuspendLayout();
            this.mainContainer.SuspendLayout();
            this.leftContainer.Panel1.SuspendLayout();
            this.leftContainer.Panel2.SuspendLayout();
            this.leftContainer.SuspendLayout();
            this.bottomContainer.Panel1.SuspendLayout();
            this.bottomContainer.Panel2.SuspendLayout();
            this.bottomContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainContainer
            // 
            this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContainer.IsSplitterFixed = true;
            this.mainContainer.Location = new System.Drawing.Point(0, 0);
            this.mainContainer.Name = "mainContainer";
            // 
            // mainContainer.Panel1
            // 
            this.mainContainer.Panel1.Controls.Add(this.leftContainer);
            // 
            // mainContainer.Panel2
            // 
            this.mainContainer.Panel2.Controls.Add(this.label2);
            this.mainContainer.Panel2.Controls.Add(this.themeBox);
            this.mainContainer.Panel2.Controls.Add(this.generateBtn);
            this.mainContainer.Panel2.Controls.Add(this.previzualizareLabel);
            this.mainContainer.Panel2.Controls.Add(this.previewBox);
            this.mainContainer.Panel2.Controls.Add(this.numeleClaseiTextBox);
            this.mainContainer.Panel2.Controls.Add(this.institutiaTextBox);
            this.mainContainer.Panel2.Controls.Add(this.numeleClaseiLabel);
            this.mainContainer.Panel2.Controls.Add(this.institutiaLabel);
            this.mainContainer.Size = new System.Drawing.Size(663, 510);
            this.mainContainer.SplitterDistance = 287;
            this.mainContainer.TabIndex = 0;
            // 
            // leftContainer
            // 
            this.leftContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftContainer.IsSplitterFixed = true;
            this.leftContainer.Location = new System.Drawing.Point(0, 0);
            this.leftContainer.Name = "leftContainer";
            this.leftContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // leftContainer.Panel1
            // 
            this.leftContainer.Panel1.Controls.Add(this.eleviLabel);
            this.leftContainer.Panel1.Controls.Add(this.NamesListBox);
            // 
            // leftContainer.Panel2
            // 
            this.leftContainer.Panel2.Controls.Add(this.bottomContainer);
            this.leftContainer.Panel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.leftContainer.Size = new System.Drawing.Size(287, 510);
            this.leftContainer.SplitterDistance = 423;
            this.leftContainer.TabIndex = 0;
            // 
            // eleviLabel
            // 
            this.eleviLabel.AutoSize = true;
            this.eleviLabel.Location = new System.Drawing.Point(3, 0);
            this.eleviLabel.Name = "eleviLabel";
            this.eleviLabel.Size = new System.Drawing.Size(30, 13);
            this.eleviLabel.TabIndex = 1;
            this.eleviLabel.Text = "Elevi";
            // 
            // NamesListBox
            // 
            this.NamesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NamesListBox.FormattingEnabled = true;
            this.NamesListBox.Location = new System.Drawing.Point(0, 13);
            this.NamesListBox.Name = "NamesListBox";
            this.NamesListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.NamesListBox.Size = new System.Drawing.Size(287, 407);
            this.NamesListBox.TabIndex = 0;
            // 
            // bottomContainer
            // 
            this.bottomContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomContainer.Location = new System.Drawing.Point(0, 0);
            this.bottomContainer.Name = "bottomContainer";
            // 
            // bottomContainer.Panel1
            // 
            this.bottomContainer.Panel1.Controls.Add(this.AddBtn);
            // 
            // bottomContainer.Panel2
            // 
            this.bottomContainer.Panel2.Controls.Add(this.DeleteBtn);
            this.bottomContainer.Size = new System.Drawing.Size(287, 83);
            this.bottomContainer.SplitterDistance = 157;
            this.bottomContainer.TabIndex = 0;
            // 
            // AddBtn
            // 
            this.AddBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddBtn.Location = new System.Drawing.Point(39, 37);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(75, 23);
            this.AddBtn.TabIndex = 0;
            this.AddBtn.Text = "Adauga";
            this.AddBtn.UseVisualStyleBackColor = true;
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DeleteBtn.Location = new System.Drawing.Point(24, 37);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(75, 23);
            this.DeleteBtn.TabIndex = 0;
            this.DeleteBtn.Text = "Sterge";
            this.DeleteBtn.UseVisualStyleBackColor = true;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Poza clasei:";
            // 
            // themeBox
            // 
            this.themeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.themeBox.FormattingEnabled = true;
            this.themeBox.Items.AddRange(new object[] {
            "",
            "ALBINA",
            "ARICI",
            "BROASCA",
            "BUBURUZA",
            "CANGUR",
            "CATEI",
            "CERCETASI",
            "CIUPERCA",
            "DELFIN",
            "DINO",
            "DRAGON",
            "ELEFANT",
            "FLOARE",
            "FLUTURE",
            "FURNICA",
            "HIPO",
            "IEPURE",
            "LEU",
            "MAGICIAN",
            "MELC",
            "MINION",
            "PESTE",
            "PINGUIN",
            "PISICA",
            "PITICI",
            "PUI",
            "RATA",
            "SOARECE",
            "SOARECI",
            "STEA",
            "STELE",
            "STRUMFI",
            "TESTOASA",
            "TIGRU",
            "TRIFOI",
            "URS",
            "VRAJITOR",
            "VULPE"});
            this.themeBox.Location = new System.Drawing.Point(102, 13);
            this.themeBox.Name = "themeBox";
            this.themeBox.Size = new System.Drawing.Size(121, 21);
            this.themeBox.TabIndex = 7;
            this.themeBox.SelectedIndexChanged += new System.EventHandler(this.themeBox_SelectedIndexChanged);
            // 
            // generateBtn
            // 
            this.generateBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.generateBtn.Location = new System.Drawing.Point(138, 464);
            this.generateBtn.Name = "generateBtn";
            this.generateBtn.Size = new System.Drawing.Size(75, 23);
            this.generateBtn.TabIndex = 6;
            this.generateBtn.Text = "Generare";
            this.generateBtn.UseVisualStyleBackColor = true;
            this.generateBtn.Click += new System.EventHandler(this.generateBtn_Click);
            // 
            // previzualizareLabel
            // 
            this.previzualizareLabel.AutoSize = true;
            this.previzualizareLabel.Location = new System.Drawing.Point(16, 136);
            this.previzualizareLabel.Name = "previzualizareLabel";
            this.previzualizareLabel.Size = new System.Drawing.Size(72, 13);
            this.previzualizareLabel.TabIndex = 5;
            this.previzualizareLabel.Text = "Previzualizare";
            // 
            // previewBox
            // 
            this.previewBox.Location = new System.Drawing.Point(16, 155);
            this.previewBox.Name = "previewBox";
            this.previewBox.Size = new System.Drawing.Size(340, 208);
            this.previewBox.TabIndex = 4;
            this.previewBox.TabStop = false;
            // 
            // numeleClaseiTextBox
            // 
            this.numeleClaseiTextBox.Location = new System.Drawing.Point(18, 88);
            this.numeleClaseiTextBox.Name = "numeleClaseiTextBox";
            this.numeleClaseiTextBox.Size = new System.Drawing.Size(227, 20);
            this.numeleClaseiTextBox.TabIndex = 3;
            this.numeleClaseiTextBox.TextChanged += new System.EventHandler(this.numeleClaseiTextBox_TextChanged);
            // 
            // institutiaTextBox
            // 
            this.institutiaTextBox.Location = new System.Drawing.Point(16, 49);
            this.institutiaTextBox.Name = "institutiaTextBox";
            this.institutiaTextBox.Size = new System.Drawing.Size(227, 20);
            this.institutiaTextBox.TabIndex = 2;
            this.institutiaTextBox.TextChanged += new System.EventHandler(this.institutiaTextBox_TextChanged);
            // 
            // numeleClaseiLabel
            // 
            this.numeleClaseiLabel.AutoSize = true;
            this.numeleClaseiLabel.Location = new System.Drawing.Point(15, 72);
            this.numeleClaseiLabel.Name = "numeleClaseiLabel";
            this.numeleClaseiLabel.Size = new System.Drawing.Size(73, 13);
            this.numeleClaseiLabel.TabIndex = 1;
            this.numeleClaseiLabel.Text = "Numele clasei";
            // 
            // institutiaLabel
            // 
            this.institutiaLabel.AutoSize = true;
            this.institutiaLabel.Location = new System.Drawing.Point(13, 33);
            this.institutiaLabel.Name = "institutiaLabel";
            this.institutiaLabel.Size = new System.Drawing.Size(46, 13);
            this.institutiaLabel.TabIndex = 0;
            this.institutiaLabel.Text = "Institutia";
            // 
            // EcusonCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 510);
            this.Controls.Add(this.mainContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(679, 549);
            this.Name = "EcusonCreator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Creati fisa";
            this.Load += new System.EventHandler(this.EcusonCreator_Load);
            this.mainContainer.Panel1.ResumeLayout(false);
            this.mainContainer.Panel2.ResumeLayout(false);
            this.mainContainer.Panel2.PerformLayout();
            this.mainContainer.ResumeLayout(false);
            this.leftContainer.Panel1.ResumeLayout(false);
            this.leftContainer.Panel1.PerformLayout();
            this.leftContainer.Panel2.ResumeLayout(false);
            this.leftContainer.ResumeLayout(false);
            this.bottomContainer.Panel1.ResumeLayout(false);
            this.bottomContainer.Panel2.ResumeLayout(false);
            this.bottomContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer mainContainer;
        private System.Windows.Forms.SplitContainer leftContainer;
        private System.Windows.Forms.SplitContainer bottomContainer;
        private System.Windows.Forms.Button AddBtn;
        private System.Windows.Forms.Button DeleteBtn;
        private System.Windows.Forms.ListBox NamesListBox;
        private System.Windows.Forms.Label numeleClaseiLabel;
        private System.Windows.Forms.Label institutiaLabel;
        private System.Windows.Forms.TextBox numeleClaseiTextBox;
        private System.Windows.Forms.TextBox institutiaTextBox;
        private System.Windows.Forms.PictureBox previewBox;
        private System.Windows.Forms.Label previzualizareLabel;
        private System.Windows.Forms.Label eleviLabel;
        private System.Windows.Forms.Button generateBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox themeBox;
    }
}
