namespace Auto32To24Bmp
{
    partial class CBmpFileProgressDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.TB_BmpFileNo = new System.Windows.Forms.TextBox();
            this.PB_Bar = new System.Windows.Forms.ProgressBar();
            this.TB_FileName = new System.Windows.Forms.TextBox();
            this.B_中止 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_CheckFolderNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_Bmp32FileNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "BMPファイル数";
            // 
            // TB_BmpFileNo
            // 
            this.TB_BmpFileNo.Location = new System.Drawing.Point(103, 31);
            this.TB_BmpFileNo.Name = "TB_BmpFileNo";
            this.TB_BmpFileNo.ReadOnly = true;
            this.TB_BmpFileNo.Size = new System.Drawing.Size(100, 19);
            this.TB_BmpFileNo.TabIndex = 12;
            // 
            // PB_Bar
            // 
            this.PB_Bar.Location = new System.Drawing.Point(12, 82);
            this.PB_Bar.Name = "PB_Bar";
            this.PB_Bar.Size = new System.Drawing.Size(544, 16);
            this.PB_Bar.TabIndex = 13;
            // 
            // TB_FileName
            // 
            this.TB_FileName.Location = new System.Drawing.Point(12, 104);
            this.TB_FileName.Name = "TB_FileName";
            this.TB_FileName.ReadOnly = true;
            this.TB_FileName.Size = new System.Drawing.Size(544, 19);
            this.TB_FileName.TabIndex = 14;
            // 
            // B_中止
            // 
            this.B_中止.Location = new System.Drawing.Point(516, 9);
            this.B_中止.Name = "B_中止";
            this.B_中止.Size = new System.Drawing.Size(40, 32);
            this.B_中止.TabIndex = 15;
            this.B_中止.Text = "中止";
            this.B_中止.UseVisualStyleBackColor = true;
            this.B_中止.Click += new System.EventHandler(this.B_中止_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "検索フォルダ数";
            // 
            // TB_CheckFolderNo
            // 
            this.TB_CheckFolderNo.Location = new System.Drawing.Point(103, 6);
            this.TB_CheckFolderNo.Name = "TB_CheckFolderNo";
            this.TB_CheckFolderNo.ReadOnly = true;
            this.TB_CheckFolderNo.Size = new System.Drawing.Size(100, 19);
            this.TB_CheckFolderNo.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "BMP32ファイル数";
            // 
            // TB_Bmp32FileNo
            // 
            this.TB_Bmp32FileNo.Location = new System.Drawing.Point(103, 56);
            this.TB_Bmp32FileNo.Name = "TB_Bmp32FileNo";
            this.TB_Bmp32FileNo.ReadOnly = true;
            this.TB_Bmp32FileNo.Size = new System.Drawing.Size(100, 19);
            this.TB_Bmp32FileNo.TabIndex = 12;
            // 
            // CBmpFileProgressDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 134);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.B_中止);
            this.Controls.Add(this.TB_FileName);
            this.Controls.Add(this.PB_Bar);
            this.Controls.Add(this.TB_Bmp32FileNo);
            this.Controls.Add(this.TB_BmpFileNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_CheckFolderNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CBmpFileProgressDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "処理状況";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_BmpFileNo;
        private System.Windows.Forms.ProgressBar PB_Bar;
        private System.Windows.Forms.TextBox TB_FileName;
        private System.Windows.Forms.Button B_中止;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_CheckFolderNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TB_Bmp32FileNo;
    }
}
