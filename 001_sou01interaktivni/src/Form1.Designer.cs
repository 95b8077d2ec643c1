namespace sou_01_interaktivni
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.startLimitButton = new System.Windows.Forms.Button();
            this.limitText = new System.Windows.Forms.TextBox();
            this.startNolimitButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.myPanel1 = new sou_01_interaktivni.MyPanel();
            this.timerSec = new System.Windows.Forms.Timer(this.components);
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.helpButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.helpButton);
            this.splitContainer1.Panel1.Controls.Add(this.startLimitButton);
            this.splitContainer1.Panel1.Controls.Add(this.limitText);
            this.splitContainer1.Panel1.Controls.Add(this.startNolimitButton);
            this.splitContainer1.Panel1.Controls.Add(this.loadButton);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.myPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(690, 495);
            this.splitContainer1.SplitterDistance = 78;
            this.splitContainer1.TabIndex = 1;
            // 
            // startLimitButton
            // 
            this.startLimitButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startLimitButton.Location = new System.Drawing.Point(4, 97);
            this.startLimitButton.Name = "startLimitButton";
            this.startLimitButton.Size = new System.Drawing.Size(72, 42);
            this.startLimitButton.TabIndex = 3;
            this.startLimitButton.Text = "Hra s limitem";
            this.startLimitButton.UseVisualStyleBackColor = true;
            this.startLimitButton.Click += new System.EventHandler(this.startLimitButton_Click);
            // 
            // limitText
            // 
            this.limitText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.limitText.Location = new System.Drawing.Point(3, 71);
            this.limitText.Name = "limitText";
            this.limitText.Size = new System.Drawing.Size(73, 20);
            this.limitText.TabIndex = 2;
            this.limitText.Text = "Limit...";
            // 
            // startNolimitButton
            // 
            this.startNolimitButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startNolimitButton.Location = new System.Drawing.Point(4, 3);
            this.startNolimitButton.Name = "startNolimitButton";
            this.startNolimitButton.Size = new System.Drawing.Size(72, 42);
            this.startNolimitButton.TabIndex = 1;
            this.startNolimitButton.Text = "Hra bez limitu";
            this.startNolimitButton.UseVisualStyleBackColor = true;
            this.startNolimitButton.Click += new System.EventHandler(this.startNolimitButton_Click);
            // 
            // loadButton
            // 
            this.loadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.loadButton.Location = new System.Drawing.Point(4, 469);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(72, 23);
            this.loadButton.TabIndex = 0;
            this.loadButton.Text = "Načíst";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Visible = false;
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.Black;
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(608, 495);
            this.myPanel1.TabIndex = 0;
            this.myPanel1.SizeChanged += new System.EventHandler(this.myPanel1_SizeChanged);
            this.myPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.myPanel1_Paint);
            this.myPanel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.myPanel1_MouseClick);
            // 
            // timerSec
            // 
            this.timerSec.Interval = 1000;
            this.timerSec.Tick += new System.EventHandler(this.timerSec_Tick);
            // 
            // openFile
            // 
            this.openFile.FileName = "checker";
            this.openFile.FileOk += new System.ComponentModel.CancelEventHandler(this.openFile_FileOk);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Location = new System.Drawing.Point(4, 183);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(72, 42);
            this.helpButton.TabIndex = 4;
            this.helpButton.Text = "Nápověda";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 495);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.Text = "Jewels";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private MyPanel myPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button startLimitButton;
        private System.Windows.Forms.TextBox limitText;
        private System.Windows.Forms.Button startNolimitButton;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Timer timerSec;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.Button helpButton;
    }
}
