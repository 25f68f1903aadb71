namespace RecursiveUnpacker
{
    partial class frmSettings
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
            this.lblFormats = new System.Windows.Forms.Label();
            this.clbFormats = new System.Windows.Forms.CheckedListBox();
            this.lblCustomExt = new System.Windows.Forms.Label();
            this.txtCustomExt1 = new System.Windows.Forms.TextBox();
            this.txtCustomExt2 = new System.Windows.Forms.TextBox();
            this.txtCustomExt3 = new System.Windows.Forms.TextBox();
            this.txtCustomExt4 = new System.Windows.Forms.TextBox();
            this.txtCustomExt5 = new System.Windows.Forms.TextBox();
            this.lblCreateSubDirs = new System.Windows.Forms.Label();
            this.cbCreateSubDirs = new System.Windows.Forms.ComboBox();
            this.chkSkipEncrypted = new System.Windows.Forms.CheckBox();
            this.chkCheckPAR2s = new System.Windows.Forms.CheckBox();
            this.chkShowPassword = new System.Windows.Forms.CheckBox();
            this.lblPasswords = new System.Windows.Forms.Label();
            this.txtPasswords = new System.Windows.Forms.TextBox();
            this.lblNZBPaths = new System.Windows.Forms.Label();
            this.txtNZBPaths = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFormats
            // 
            this.lblFormats.AutoSize = true;
            this.lblFormats.Location = new System.Drawing.Point(12, 9);
            this.lblFormats.Name = "lblFormats";
            this.lblFormats.Size = new System.Drawing.Size(84, 13);
            this.lblFormats.TabIndex = 0;
            this.lblFormats.Text = "Archive types:";
            // 
            // clbFormats
            // 
            this.clbFormats.CheckOnClick = true;
            this.clbFormats.FormattingEnabled = true;
            this.clbFormats.Location = new System.Drawing.Point(12, 25);
            this.clbFormats.Name = "clbFormats";
            this.clbFormats.Size = new System.Drawing.Size(150, 334);
            this.clbFormats.TabIndex = 1;
            // 
            // lblCustomExt
            // 
            this.lblCustomExt.AutoSize = true;
            this.lblCustomExt.Location = new System.Drawing.Point(180, 9);
            this.lblCustomExt.Name = "lblCustomExt";
            this.lblCustomExt.Size = new System.Drawing.Size(108, 13);
            this.lblCustomExt.TabIndex = 2;
            this.lblCustomExt.Text = "Custom extensions:";
            // 
            // txtCustomExt1
            // 
            this.txtCustomExt1.Location = new System.Drawing.Point(180, 25);
            this.txtCustomExt1.Name = "txtCustomExt1";
            this.txtCustomExt1.Size = new System.Drawing.Size(100, 20);
            this.txtCustomExt1.TabIndex = 3;
            // 
            // txtCustomExt2
            // 
            this.txtCustomExt2.Location = new System.Drawing.Point(180, 51);
            this.txtCustomExt2.Name = "txtCustomExt2";
            this.txtCustomExt2.Size = new System.Drawing.Size(100, 20);
            this.txtCustomExt2.TabIndex = 4;
            // 
            // txtCustomExt3
            // 
            this.txtCustomExt3.Location = new System.Drawing.Point(180, 77);
            this.txtCustomExt3.Name = "txtCustomExt3";
            this.txtCustomExt3.Size = new System.Drawing.Size(100, 20);
            this.txtCustomExt3.TabIndex = 5;
            // 
            // txtCustomExt4
            // 
            this.txtCustomExt4.Location = new System.Drawing.Point(180, 103);
            this.txtCustomExt4.Name = "txtCustomExt4";
            this.txtCustomExt4.Size = new System.Drawing.Size(100, 20);
            this.txtCustomExt4.TabIndex = 6;
            // 
            // txtCustomExt5
            // 
            this.txtCustomExt5.Location = new System.Drawing.Point(180, 129);
            this.txtCustomExt5.Name = "txtCustomExt5";
            this.txtCustomExt5.Size = new System.Drawing.Size(100, 20);
            this.txtCustomExt5.TabIndex = 7;
            // 
            // lblCreateSubDirs
            // 
            this.lblCreateSubDirs.AutoSize = true;
            this.lblCreateSubDirs.Location = new System.Drawing.Point(180, 160);
            this.lblCreateSubDirs.Name = "lblCreateSubDirs";
            this.lblCreateSubDirs.Size = new System.Drawing.Size(144, 13);
            this.lblCreateSubDirs.TabIndex = 8;
            this.lblCreateSubDirs.Text = "Unpack into a subfolder:";
            // 
            // cbCreateSubDirs
            // 
            this.cbCreateSubDirs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCreateSubDirs.FormattingEnabled = true;
            this.cbCreateSubDirs.Items.AddRange(new object[] {
            "Directly",
            "Detect",
            "Recommend"});
            this.cbCreateSubDirs.Location = new System.Drawing.Point(180, 176);
            this.cbCreateSubDirs.Name = "cbCreateSubDirs";
            this.cbCreateSubDirs.Size = new System.Drawing.Size(150, 21);
            this.cbCreateSubDirs.TabIndex = 9;
            // 
            // chkSkipEncrypted
            // 
            this.chkSkipEncrypted.AutoSize = true;
            this.chkSkipEncrypted.Location = new System.Drawing.Point(180, 210);
            this.chkSkipEncrypted.Name = "chkSkipEncrypted";
            this.chkSkipEncrypted.Size = new System.Drawing.Size(158, 17);
            this.chkSkipEncrypted.TabIndex = 10;
            this.chkSkipEncrypted.Text = "Skip encrypted archives";
            this.chkSkipEncrypted.UseVisualStyleBackColor = true;
            // 
            // chkCheckPAR2s
            // 
            this.chkCheckPAR2s.AutoSize = true;
            this.chkCheckPAR2s.Location = new System.Drawing.Point(180, 233);
            this.chkCheckPAR2s.Name = "chkCheckPAR2s";
            this.chkCheckPAR2s.Size = new System.Drawing.Size(152, 17);
            this.chkCheckPAR2s.TabIndex = 11;
            this.chkCheckPAR2s.Text = "Repair with PAR2 files";
            this.chkCheckPAR2s.UseVisualStyleBackColor = true;
            // 
            // chkShowPassword
            // 
            this.chkShowPassword.AutoSize = true;
            this.chkShowPassword.Location = new System.Drawing.Point(180, 256);
            this.chkShowPassword.Name = "chkShowPassword";
            this.chkShowPassword.Size = new System.Drawing.Size(104, 17);
            this.chkShowPassword.TabIndex = 12;
            this.chkShowPassword.Text = "Show passwords";
            this.chkShowPassword.UseVisualStyleBackColor = true;
            // 
            // lblPasswords
            // 
            this.lblPasswords.AutoSize = true;
            this.lblPasswords.Location = new System.Drawing.Point(350, 9);
            this.lblPasswords.Name = "lblPasswords";
            this.lblPasswords.Size = new System.Drawing.Size(132, 13);
            this.lblPasswords.TabIndex = 13;
            this.lblPasswords.Text = "Passwords, one a line:";
            // 
            // txtPasswords
            // 
            this.txtPasswords.AcceptsReturn = true;
            this.txtPasswords.Location = new System.Drawing.Point(350, 25);
            this.txtPasswords.Multiline = true;
            this.txtPasswords.Name = "txtPasswords";
            this.txtPasswords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPasswords.Size = new System.Drawing.Size(190, 150);
            this.txtPasswords.TabIndex = 14;
            // 
            // lblNZBPaths
            // 
            this.lblNZBPaths.AutoSize = true;
            this.lblNZBPaths.Location = new System.Drawing.Point(350, 185);
            this.lblNZBPaths.Name = "lblNZBPaths";
            this.lblNZBPaths.Size = new System.Drawing.Size(144, 13);
            this.lblNZBPaths.TabIndex = 15;
            this.lblNZBPaths.Text = "NZB folders, one a line:";
            // 
            // txtNZBPaths
            // 
            this.txtNZBPaths.AcceptsReturn = true;
            this.txtNZBPaths.Location = new System.Drawing.Point(350, 201);
            this.txtNZBPaths.Multiline = true;
            this.txtNZBPaths.Name = "txtNZBPaths";
            this.txtNZBPaths.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNZBPaths.Size = new System.Drawing.Size(190, 158);
            this.txtNZBPaths.TabIndex = 16;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(384, 375);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(465, 375);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(552, 410);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtNZBPaths);
            this.Controls.Add(this.lblNZBPaths);
            this.Controls.Add(this.txtPasswords);
            this.Controls.Add(this.lblPasswords);
            this.Controls.Add(this.chkShowPassword);
            this.Controls.Add(this.chkCheckPAR2s);
            this.Controls.Add(this.chkSkipEncrypted);
            this.Controls.Add(this.cbCreateSubDirs);
            this.Controls.Add(this.lblCreateSubDirs);
            this.Controls.Add(this.txtCustomExt5);
            this.Controls.Add(this.txtCustomExt4);
            this.Controls.Add(this.txtCustomExt3);
            this.Controls.Add(this.txtCustomExt2);
            this.Controls.Add(this.txtCustomExt1);
            this.Controls.Add(this.lblCustomExt);
            this.Controls.Add(this.clbFormats);
            this.Controls.Add(this.lblFormats);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFormats;
        internal System.Windows.Forms.CheckedListBox clbFormats;
        private System.Windows.Forms.Label lblCustomExt;
        internal System.Windows.Forms.TextBox txtCustomExt1;
        internal System.Windows.Forms.TextBox txtCustomExt2;
        internal System.Windows.Forms.TextBox txtCustomExt3;
        internal System.Windows.Forms.TextBox txtCustomExt4;
        internal System.Windows.Forms.TextBox txtCustomExt5;
        private System.Windows.Forms.Label lblCreateSubDirs;
        internal System.Windows.Forms.ComboBox cbCreateSubDirs;
        internal System.Windows.Forms.CheckBox chkSkipEncrypted;
        internal System.Windows.Forms.CheckBox chkCheckPAR2s;
        internal System.Windows.Forms.CheckBox chkShowPassword;
        private System.Windows.Forms.Label lblPasswords;
        internal System.Windows.Forms.TextBox txtPasswords;
        private System.Windows.Forms.Label lblNZBPaths;
        internal System.Windows.Forms.TextBox txtNZBPaths;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
