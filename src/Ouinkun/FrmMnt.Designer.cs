namespace Ouinkun
{
    partial class FrmMnt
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlCtrl = new System.Windows.Forms.Panel();
            this.LblRt = new System.Windows.Forms.Label();
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnUndo = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RdbEdit = new System.Windows.Forms.RadioButton();
            this.RdbMove = new System.Windows.Forms.RadioButton();
            this.BtnCenter = new System.Windows.Forms.Button();
            this.BtnLeft = new System.Windows.Forms.Button();
            this.BtnRt100 = new System.Windows.Forms.Button();
            this.BtnRtFit = new System.Windows.Forms.Button();
            this.TxbRt = new System.Windows.Forms.TextBox();
            this.BtnLoadStamp = new System.Windows.Forms.Button();
            this.PibStamp = new System.Windows.Forms.PictureBox();
            this.BtnOther3Edit = new System.Windows.Forms.Button();
            this.TxbOther3 = new System.Windows.Forms.TextBox();
            this.BtnOther2Edit = new System.Windows.Forms.Button();
            this.TxbOther2 = new System.Windows.Forms.TextBox();
            this.BtnOther1Edit = new System.Windows.Forms.Button();
            this.TxbOther1 = new System.Windows.Forms.TextBox();
            this.BtnNoEdit = new System.Windows.Forms.Button();
            this.TxbNo = new System.Windows.Forms.TextBox();
            this.BtnDateEdit = new System.Windows.Forms.Button();
            this.TxbDate = new System.Windows.Forms.TextBox();
            this.BtnZoomIn = new System.Windows.Forms.Button();
            this.BtnZoomout = new System.Windows.Forms.Button();
            this.Ttp = new System.Windows.Forms.ToolTip(this.components);
            this.PnlMent = new System.Windows.Forms.Panel();
            this.PibImgTrg = new System.Windows.Forms.PictureBox();
            this.PnlCtrl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PibStamp)).BeginInit();
            this.PnlMent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PibImgTrg)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlCtrl
            // 
            this.PnlCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlCtrl.BackColor = System.Drawing.Color.AntiqueWhite;
            this.PnlCtrl.Controls.Add(this.LblRt);
            this.PnlCtrl.Controls.Add(this.BtnSave);
            this.PnlCtrl.Controls.Add(this.BtnUndo);
            this.PnlCtrl.Controls.Add(this.groupBox1);
            this.PnlCtrl.Controls.Add(this.BtnCenter);
            this.PnlCtrl.Controls.Add(this.BtnLeft);
            this.PnlCtrl.Controls.Add(this.BtnRt100);
            this.PnlCtrl.Controls.Add(this.BtnRtFit);
            this.PnlCtrl.Controls.Add(this.TxbRt);
            this.PnlCtrl.Controls.Add(this.BtnLoadStamp);
            this.PnlCtrl.Controls.Add(this.PibStamp);
            this.PnlCtrl.Controls.Add(this.BtnOther3Edit);
            this.PnlCtrl.Controls.Add(this.TxbOther3);
            this.PnlCtrl.Controls.Add(this.BtnOther2Edit);
            this.PnlCtrl.Controls.Add(this.TxbOther2);
            this.PnlCtrl.Controls.Add(this.BtnOther1Edit);
            this.PnlCtrl.Controls.Add(this.TxbOther1);
            this.PnlCtrl.Controls.Add(this.BtnNoEdit);
            this.PnlCtrl.Controls.Add(this.TxbNo);
            this.PnlCtrl.Controls.Add(this.BtnDateEdit);
            this.PnlCtrl.Controls.Add(this.TxbDate);
            this.PnlCtrl.Controls.Add(this.BtnZoomIn);
            this.PnlCtrl.Controls.Add(this.BtnZoomout);
            this.PnlCtrl.Location = new System.Drawing.Point(623, 3);
            this.PnlCtrl.Name = "PnlCtrl";
            this.PnlCtrl.Size = new System.Drawing.Size(77, 518);
            this.PnlCtrl.TabIndex = 1;
            // 
            // LblRt
            // 
            this.LblRt.AutoSize = true;
            this.LblRt.Location = new System.Drawing.Point(11, 150);
            this.LblRt.Name = "LblRt";
            this.LblRt.Size = new System.Drawing.Size(35, 12);
            this.LblRt.TabIndex = 21;
            this.LblRt.Text = "label1";
            // 
            // BtnSave
            // 
            this.BtnSave.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnSave.Location = new System.Drawing.Point(5, 483);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(67, 32);
            this.BtnSave.TabIndex = 20;
            this.BtnSave.Text = "保存";
            this.Ttp.SetToolTip(this.BtnSave, "画像を保存する");
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnUndo
            // 
            this.BtnUndo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnUndo.Location = new System.Drawing.Point(5, 445);
            this.BtnUndo.Name = "BtnUndo";
            this.BtnUndo.Size = new System.Drawing.Size(67, 32);
            this.BtnUndo.TabIndex = 19;
            this.BtnUndo.Text = "取消";
            this.Ttp.SetToolTip(this.BtnUndo, "一つ前を取り消す");
            this.BtnUndo.UseVisualStyleBackColor = true;
            this.BtnUndo.Click += new System.EventHandler(this.BtnUndo_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RdbEdit);
            this.groupBox1.Controls.Add(this.RdbMove);
            this.groupBox1.Location = new System.Drawing.Point(3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(77, 37);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // RdbEdit
            // 
            this.RdbEdit.Appearance = System.Windows.Forms.Appearance.Button;
            this.RdbEdit.Location = new System.Drawing.Point(36, 9);
            this.RdbEdit.Name = "RdbEdit";
            this.RdbEdit.Size = new System.Drawing.Size(37, 22);
            this.RdbEdit.TabIndex = 20;
            this.RdbEdit.TabStop = true;
            this.RdbEdit.Text = "編集";
            this.RdbEdit.UseVisualStyleBackColor = true;
            this.RdbEdit.CheckedChanged += new System.EventHandler(this.RdbEdit_CheckedChanged);
            // 
            // RdbMove
            // 
            this.RdbMove.Appearance = System.Windows.Forms.Appearance.Button;
            this.RdbMove.Location = new System.Drawing.Point(-1, 9);
            this.RdbMove.Name = "RdbMove";
            this.RdbMove.Size = new System.Drawing.Size(42, 22);
            this.RdbMove.TabIndex = 19;
            this.RdbMove.TabStop = true;
            this.RdbMove.Text = "移動";
            this.RdbMove.UseVisualStyleBackColor = true;
            this.RdbMove.CheckedChanged += new System.EventHandler(this.RdbMove_CheckedChanged);
            // 
            // BtnCenter
            // 
            this.BtnCenter.Location = new System.Drawing.Point(42, 76);
            this.BtnCenter.Name = "BtnCenter";
            this.BtnCenter.Size = new System.Drawing.Size(32, 32);
            this.BtnCenter.TabIndex = 18;
            this.BtnCenter.Text = "|・|";
            this.Ttp.SetToolTip(this.BtnCenter, "中央");
            this.BtnCenter.UseVisualStyleBackColor = true;
            this.BtnCenter.Click += new System.EventHandler(this.BtnCenter_Click);
            // 
            // BtnLeft
            // 
            this.BtnLeft.Location = new System.Drawing.Point(3, 77);
            this.BtnLeft.Name = "BtnLeft";
            this.BtnLeft.Size = new System.Drawing.Size(32, 32);
            this.BtnLeft.TabIndex = 17;
            this.BtnLeft.Text = "|←";
            this.Ttp.SetToolTip(this.BtnLeft, "左寄せ");
            this.BtnLeft.UseVisualStyleBackColor = true;
            this.BtnLeft.Click += new System.EventHandler(this.BtnLeft_Click);
            // 
            // BtnRt100
            // 
            this.BtnRt100.Location = new System.Drawing.Point(41, 114);
            this.BtnRt100.Name = "BtnRt100";
            this.BtnRt100.Size = new System.Drawing.Size(32, 32);
            this.BtnRt100.TabIndex = 16;
            this.BtnRt100.Text = "100%";
            this.Ttp.SetToolTip(this.BtnRt100, "100%表示");
            this.BtnRt100.UseVisualStyleBackColor = true;
            this.BtnRt100.Click += new System.EventHandler(this.BtnRt100_Click);
            // 
            // BtnRtFit
            // 
            this.BtnRtFit.Location = new System.Drawing.Point(3, 114);
            this.BtnRtFit.Name = "BtnRtFit";
            this.BtnRtFit.Size = new System.Drawing.Size(32, 32);
            this.BtnRtFit.TabIndex = 15;
            this.BtnRtFit.Text = "↕";
            this.Ttp.SetToolTip(this.BtnRtFit, "全体表示");
            this.BtnRtFit.UseVisualStyleBackColor = true;
            this.BtnRtFit.Click += new System.EventHandler(this.BtnRtFit_Click);
            // 
            // TxbRt
            // 
            this.TxbRt.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxbRt.Location = new System.Drawing.Point(13, 359);
            this.TxbRt.MaximumSize = new System.Drawing.Size(70, 19);
            this.TxbRt.Name = "TxbRt";
            this.TxbRt.Size = new System.Drawing.Size(40, 19);
            this.TxbRt.TabIndex = 14;
            this.TxbRt.Visible = false;
            // 
            // BtnLoadStamp
            // 
            this.BtnLoadStamp.Location = new System.Drawing.Point(4, 415);
            this.BtnLoadStamp.Name = "BtnLoadStamp";
            this.BtnLoadStamp.Size = new System.Drawing.Size(70, 8);
            this.BtnLoadStamp.TabIndex = 13;
            this.Ttp.SetToolTip(this.BtnLoadStamp, "日付の書式設定");
            this.BtnLoadStamp.UseVisualStyleBackColor = true;
            this.BtnLoadStamp.Click += new System.EventHandler(this.BtnLoadStamp_Click);
            // 
            // PibStamp
            // 
            this.PibStamp.BackColor = System.Drawing.SystemColors.Menu;
            this.PibStamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PibStamp.Location = new System.Drawing.Point(6, 381);
            this.PibStamp.Name = "PibStamp";
            this.PibStamp.Size = new System.Drawing.Size(67, 32);
            this.PibStamp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PibStamp.TabIndex = 12;
            this.PibStamp.TabStop = false;
            this.Ttp.SetToolTip(this.PibStamp, "画像");
            this.PibStamp.Paint += new System.Windows.Forms.PaintEventHandler(this.PibStamp_Paint);
            this.PibStamp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PibStamp_MouseMove);
            // 
            // BtnOther3Edit
            // 
            this.BtnOther3Edit.Location = new System.Drawing.Point(4, 345);
            this.BtnOther3Edit.Name = "BtnOther3Edit";
            this.BtnOther3Edit.Size = new System.Drawing.Size(70, 8);
            this.BtnOther3Edit.TabIndex = 11;
            this.Ttp.SetToolTip(this.BtnOther3Edit, "日付の書式設定");
            this.BtnOther3Edit.UseVisualStyleBackColor = true;
            this.BtnOther3Edit.Click += new System.EventHandler(this.BtnOther3Edit_Click);
            // 
            // TxbOther3
            // 
            this.TxbOther3.Font = new System.Drawing.Font("ＭＳ Ｐ明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxbOther3.Location = new System.Drawing.Point(4, 325);
            this.TxbOther3.MaximumSize = new System.Drawing.Size(70, 19);
            this.TxbOther3.Name = "TxbOther3";
            this.TxbOther3.Size = new System.Drawing.Size(70, 19);
            this.TxbOther3.TabIndex = 10;
            this.Ttp.SetToolTip(this.TxbOther3, "その他３");
            this.TxbOther3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TxbOther3_MouseMove);
            // 
            // BtnOther2Edit
            // 
            this.BtnOther2Edit.Location = new System.Drawing.Point(4, 305);
            this.BtnOther2Edit.Name = "BtnOther2Edit";
            this.BtnOther2Edit.Size = new System.Drawing.Size(70, 8);
            this.BtnOther2Edit.TabIndex = 9;
            this.Ttp.SetToolTip(this.BtnOther2Edit, "日付の書式設定");
            this.BtnOther2Edit.UseVisualStyleBackColor = true;
            this.BtnOther2Edit.Click += new System.EventHandler(this.BtnOther2Edit_Click);
            // 
            // TxbOther2
            // 
            this.TxbOther2.Font = new System.Drawing.Font("ＭＳ Ｐ明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxbOther2.Location = new System.Drawing.Point(4, 285);
            this.TxbOther2.MaximumSize = new System.Drawing.Size(70, 19);
            this.TxbOther2.Name = "TxbOther2";
            this.TxbOther2.Size = new System.Drawing.Size(70, 19);
            this.TxbOther2.TabIndex = 8;
            this.Ttp.SetToolTip(this.TxbOther2, "その他２");
            this.TxbOther2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TxbOther2_MouseMove);
            // 
            // BtnOther1Edit
            // 
            this.BtnOther1Edit.Location = new System.Drawing.Point(4, 268);
            this.BtnOther1Edit.Name = "BtnOther1Edit";
            this.BtnOther1Edit.Size = new System.Drawing.Size(70, 8);
            this.BtnOther1Edit.TabIndex = 7;
            this.Ttp.SetToolTip(this.BtnOther1Edit, "日付の書式設定");
            this.BtnOther1Edit.UseVisualStyleBackColor = true;
            this.BtnOther1Edit.Click += new System.EventHandler(this.BtnOther1Edit_Click);
            // 
            // TxbOther1
            // 
            this.TxbOther1.Font = new System.Drawing.Font("ＭＳ Ｐ明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxbOther1.Location = new System.Drawing.Point(4, 248);
            this.TxbOther1.MaximumSize = new System.Drawing.Size(70, 19);
            this.TxbOther1.Name = "TxbOther1";
            this.TxbOther1.Size = new System.Drawing.Size(70, 19);
            this.TxbOther1.TabIndex = 6;
            this.Ttp.SetToolTip(this.TxbOther1, "その他１");
            this.TxbOther1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TxbOther1_MouseMove);
            // 
            // BtnNoEdit
            // 
            this.BtnNoEdit.Location = new System.Drawing.Point(3, 232);
            this.BtnNoEdit.Name = "BtnNoEdit";
            this.BtnNoEdit.Size = new System.Drawing.Size(70, 8);
            this.BtnNoEdit.TabIndex = 5;
            this.Ttp.SetToolTip(this.BtnNoEdit, "日付の書式設定");
            this.BtnNoEdit.UseVisualStyleBackColor = true;
            this.BtnNoEdit.Click += new System.EventHandler(this.BtnNoEdit_Click);
            // 
            // TxbNo
            // 
            this.TxbNo.Font = new System.Drawing.Font("ＭＳ Ｐ明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxbNo.Location = new System.Drawing.Point(3, 212);
            this.TxbNo.MaximumSize = new System.Drawing.Size(70, 19);
            this.TxbNo.Name = "TxbNo";
            this.TxbNo.Size = new System.Drawing.Size(70, 19);
            this.TxbNo.TabIndex = 4;
            this.Ttp.SetToolTip(this.TxbNo, "番号");
            this.TxbNo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TxbNo_MouseMove);
            // 
            // BtnDateEdit
            // 
            this.BtnDateEdit.Location = new System.Drawing.Point(3, 196);
            this.BtnDateEdit.Name = "BtnDateEdit";
            this.BtnDateEdit.Size = new System.Drawing.Size(70, 8);
            this.BtnDateEdit.TabIndex = 3;
            this.Ttp.SetToolTip(this.BtnDateEdit, "日付の書式設定");
            this.BtnDateEdit.UseVisualStyleBackColor = true;
            this.BtnDateEdit.Click += new System.EventHandler(this.BtnDateEdit_Click);
            // 
            // TxbDate
            // 
            this.TxbDate.Font = new System.Drawing.Font("ＭＳ Ｐ明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxbDate.Location = new System.Drawing.Point(3, 176);
            this.TxbDate.MaximumSize = new System.Drawing.Size(70, 19);
            this.TxbDate.Name = "TxbDate";
            this.TxbDate.Size = new System.Drawing.Size(70, 19);
            this.TxbDate.TabIndex = 2;
            this.Ttp.SetToolTip(this.TxbDate, "日付");
            this.TxbDate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TxbDate_MouseMove);
            // 
            // BtnZoomIn
            // 
            this.BtnZoomIn.Location = new System.Drawing.Point(42, 40);
            this.BtnZoomIn.Name = "BtnZoomIn";
            this.BtnZoomIn.Size = new System.Drawing.Size(32, 32);
            this.BtnZoomIn.TabIndex = 1;
            this.BtnZoomIn.Text = "＋";
            this.Ttp.SetToolTip(this.BtnZoomIn, "拡大");
            this.BtnZoomIn.UseVisualStyleBackColor = true;
            this.BtnZoomIn.Click += new System.EventHandler(this.BtnZoomIn_Click);
            // 
            // BtnZoomout
            // 
            this.BtnZoomout.Location = new System.Drawing.Point(3, 40);
            this.BtnZoomout.Name = "BtnZoomout";
            this.BtnZoomout.Size = new System.Drawing.Size(32, 32);
            this.BtnZoomout.TabIndex = 0;
            this.BtnZoomout.Text = "－";
            this.Ttp.SetToolTip(this.BtnZoomout, "縮小");
            this.BtnZoomout.UseVisualStyleBackColor = true;
            this.BtnZoomout.Click += new System.EventHandler(this.BtnZoomOut_Click);
            // 
            // PnlMent
            // 
            this.PnlMent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlMent.BackColor = System.Drawing.SystemColors.ControlLight;
            this.PnlMent.Controls.Add(this.PibImgTrg);
            this.PnlMent.Controls.Add(this.PnlCtrl);
            this.PnlMent.Location = new System.Drawing.Point(0, 0);
            this.PnlMent.Name = "PnlMent";
            this.PnlMent.Size = new System.Drawing.Size(700, 778);
            this.PnlMent.TabIndex = 3;
            this.PnlMent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlMent_MouseMove);
            // 
            // PibImgTrg
            // 
            this.PibImgTrg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PibImgTrg.BackColor = System.Drawing.Color.LightSteelBlue;
            this.PibImgTrg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PibImgTrg.Location = new System.Drawing.Point(0, 0);
            this.PibImgTrg.Name = "PibImgTrg";
            this.PibImgTrg.Size = new System.Drawing.Size(617, 767);
            this.PibImgTrg.TabIndex = 2;
            this.PibImgTrg.TabStop = false;
            this.PibImgTrg.Paint += new System.Windows.Forms.PaintEventHandler(this.PibImgTrg_Paint);
            this.PibImgTrg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PibImgTrg_MouseDown);
            this.PibImgTrg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PibImgTrg_MouseMove);
            this.PibImgTrg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PibImgTrg_MouseUp);
            // 
            // FrmMnt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 779);
            this.Controls.Add(this.PnlMent);
            this.Name = "FrmMnt";
            this.Text = "押印君";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMnt_FormClosed);
            this.Load += new System.EventHandler(this.FrmMnt_Load);
            this.Shown += new System.EventHandler(this.FrmMnt_Shown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMnt_MouseMove);
            this.Resize += new System.EventHandler(this.FrmMnt_Resize);
            this.PnlCtrl.ResumeLayout(false);
            this.PnlCtrl.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PibStamp)).EndInit();
            this.PnlMent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PibImgTrg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PnlCtrl;
        private System.Windows.Forms.ToolTip Ttp;
        private UctTextBox UtbDate;
        private System.Windows.Forms.Button BtnZoomout;
        private System.Windows.Forms.Button BtnZoomIn;
        private System.Windows.Forms.TextBox TxbDate;
        private System.Windows.Forms.Panel PnlMent;
        private System.Windows.Forms.PictureBox PibImgTrg;
        private System.Windows.Forms.Button BtnDateEdit;
        private System.Windows.Forms.Button BtnNoEdit;
        private System.Windows.Forms.TextBox TxbNo;
        private System.Windows.Forms.Button BtnLoadStamp;
        private System.Windows.Forms.PictureBox PibStamp;
        private System.Windows.Forms.Button BtnOther3Edit;
        private System.Windows.Forms.TextBox TxbOther3;
        private System.Windows.Forms.Button BtnOther2Edit;
        private System.Windows.Forms.TextBox TxbOther2;
        private System.Windows.Forms.Button BtnOther1Edit;
        private System.Windows.Forms.TextBox TxbOther1;
        private System.Windows.Forms.TextBox TxbRt;
        private System.Windows.Forms.Button BtnRt100;
        private System.Windows.Forms.Button BtnRtFit;
        private System.Windows.Forms.Button BtnLeft;
        private System.Windows.Forms.Button BtnCenter;
        private System.Windows.Forms.RadioButton RdbEdit;
        private System.Windows.Forms.RadioButton RdbMove;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Button BtnUndo;
        private System.Windows.Forms.Label LblRt;
    }
}
