namespace Auto32To24Bmp
{
    partial class C32BmpList
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGV_ファイル = new System.Windows.Forms.DataGridView();
            this.C_ファイル名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.B_変換 = new System.Windows.Forms.Button();
            this.B_全選択 = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ファイル)).BeginInit();
            this.SuspendLayout();
            // 
            // DGV_ファイル
            // 
            this.DGV_ファイル.AllowUserToAddRows = false;
            this.DGV_ファイル.AllowUserToDeleteRows = false;
            this.DGV_ファイル.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGV_ファイル.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_ファイル名,
            this.C_Size});
            this.DGV_ファイル.Location = new System.Drawing.Point(12, 38);
            this.DGV_ファイル.Name = "DGV_ファイル";
            this.DGV_ファイル.ReadOnly = true;
            this.DGV_ファイル.RowHeadersVisible = false;
            this.DGV_ファイル.RowTemplate.Height = 21;
            this.DGV_ファイル.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_ファイル.Size = new System.Drawing.Size(413, 591);
            this.DGV_ファイル.TabIndex = 14;
            this.DGV_ファイル.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_ファイル_CellDoubleClick);
            // 
            // C_ファイル名
            // 
            this.C_ファイル名.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.C_ファイル名.HeaderText = "ファイル名";
            this.C_ファイル名.Name = "C_ファイル名";
            this.C_ファイル名.ReadOnly = true;
            // 
            // C_Size
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.C_Size.DefaultCellStyle = dataGridViewCellStyle1;
            this.C_Size.HeaderText = "サイズ";
            this.C_Size.Name = "C_Size";
            this.C_Size.ReadOnly = true;
            this.C_Size.Width = 60;
            // 
            // B_変換
            // 
            this.B_変換.Location = new System.Drawing.Point(431, 104);
            this.B_変換.Name = "B_変換";
            this.B_変換.Size = new System.Drawing.Size(75, 23);
            this.B_変換.TabIndex = 15;
            this.B_変換.Text = "変換";
            this.B_変換.UseVisualStyleBackColor = true;
            this.B_変換.Click += new System.EventHandler(this.B_変換_Click);
            // 
            // B_全選択
            // 
            this.B_全選択.Location = new System.Drawing.Point(431, 62);
            this.B_全選択.Name = "B_全選択";
            this.B_全選択.Size = new System.Drawing.Size(75, 23);
            this.B_全選択.TabIndex = 16;
            this.B_全選択.Text = "全選択";
            this.B_全選択.UseVisualStyleBackColor = true;
            this.B_全選択.Click += new System.EventHandler(this.B_全選択_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(431, 12);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 17;
            this.B_Cancel.Text = "閉じる";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(413, 22);
            this.label1.TabIndex = 18;
            this.label1.Text = "24ビットBMPファイルに変換したいファイルを選んで変換をクリックしてください。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // C32BmpList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 639);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_全選択);
            this.Controls.Add(this.B_変換);
            this.Controls.Add(this.DGV_ファイル);
            this.MinimumSize = new System.Drawing.Size(260, 180);
            this.Name = "C32BmpList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "32ビットBMPファイルリスト";
            this.Load += new System.EventHandler(this.C32BmpList_Load);
            this.Resize += new System.EventHandler(this.C32BmpList_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ファイル)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView DGV_ファイル;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_ファイル名;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Size;
        private System.Windows.Forms.Button B_変換;
        private System.Windows.Forms.Button B_全選択;
        private System.Windows.Forms.Button B_Cancel;
        private System.Windows.Forms.Label label1;
    }
}
