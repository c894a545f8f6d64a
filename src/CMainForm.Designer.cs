namespace Auto32To24Bmp
{
    partial class CMainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMainForm));
            this.B_検索 = new System.Windows.Forms.Button();
            this.TV_フォルダ = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.B_WEB = new System.Windows.Forms.Button();
            this.T_Timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // B_検索
            // 
            this.B_検索.Location = new System.Drawing.Point(427, 58);
            this.B_検索.Name = "B_検索";
            this.B_検索.Size = new System.Drawing.Size(75, 23);
            this.B_検索.TabIndex = 2;
            this.B_検索.Text = "検索";
            this.B_検索.UseVisualStyleBackColor = true;
            this.B_検索.Click += new System.EventHandler(this.B_検索_Click);
            // 
            // TV_フォルダ
            // 
            this.TV_フォルダ.HideSelection = false;
            this.TV_フォルダ.Location = new System.Drawing.Point(12, 58);
            this.TV_フォルダ.Name = "TV_フォルダ";
            this.TV_フォルダ.Size = new System.Drawing.Size(409, 561);
            this.TV_フォルダ.TabIndex = 4;
            this.TV_フォルダ.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TV_フォルダ_BeforeExpand);
            this.TV_フォルダ.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_フォルダ_AfterSelect);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(409, 43);
            this.label1.TabIndex = 5;
            this.label1.Text = "使い方は至って簡単。\r\nフォルダまたはドライブを選んで検索をクリックするだけ。\r\nフォルダまたはドライブ内の32ビットBMPファイルを検索します。\r\n";
            // 
            // B_WEB
            // 
            this.B_WEB.Location = new System.Drawing.Point(427, 12);
            this.B_WEB.Name = "B_WEB";
            this.B_WEB.Size = new System.Drawing.Size(75, 27);
            this.B_WEB.TabIndex = 9;
            this.B_WEB.Text = "サポート";
            this.B_WEB.UseVisualStyleBackColor = true;
            this.B_WEB.Click += new System.EventHandler(this.B_WEB_Click);
            // 
            // T_Timer
            // 
            this.T_Timer.Tick += new System.EventHandler(this.T_Timer_Tick);
            // 
            // CMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 632);
            this.Controls.Add(this.B_WEB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TV_フォルダ);
            this.Controls.Add(this.B_検索);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(410, 200);
            this.Name = "CMainForm";
            this.Text = "Auto32To24Bmp   1.2.5";
            this.Load += new System.EventHandler(this.CMainForm_Load);
            this.Resize += new System.EventHandler(this.CMainForm_Resize);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button B_検索;
        private System.Windows.Forms.TreeView TV_フォルダ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button B_WEB;
        private System.Windows.Forms.Timer T_Timer;
    }
}
