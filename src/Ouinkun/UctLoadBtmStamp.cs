/*
 * Lets the user pick a stamp picture, shows it zoomed to fit, and hands it on with a pixel size
 * when the back button is pressed. Loading fills the width box with the picture's width converted
 * from pixels to millimetres through the screen DPI. On close, the entered millimetre width is
 * turned back into pixels, and the height follows the picture's aspect ratio.
 */
namespace Ouinkun
{
    using System;
    using JalroNex;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UctLoadBtmStamp : UserControl
    {
        private IContainer components;
        private PictureBox PibStamp;
        private Button BtnLoadImg;
        private TextBox TxbWidth;
        private TextBox TxbHeight;
        private Label label1;
        private Label label2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Button button2;
        private Panel panel1;
        internal Panel PnlMain;
        private Button BtnClose;
        private Label label3;

        /// <summary>
        /// Raised by the back button with null event data when no picture is loaded, otherwise with
        /// a copy of the picture and its target size in pixels.
        /// </summary>
        public event EventHandler<EventArgsImg> CloseEventHandler;
        /// <summary>
        /// Used only to read the DPI (DpiX of its Graphics) for the millimetre and pixel conversions.
        /// </summary>
        Control ctrl = new Control();  // ダミーコントロール（DPI取得用）

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public UctLoadBtmStamp()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 画像読込ﾎﾞﾀﾝ（参照先：捺印欄下部）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLoadImg_Click(object sender, System.EventArgs e)
        {
            // 初期化
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "画像データ (*.bmp;*jpeg;*.jpg;*.png)|*.bmp;*jpeg;*.jpg;*.png";
                dlg.Multiselect = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string[] FilePath = dlg.FileNames;

                    this.PibStamp.SizeMode = PictureBoxSizeMode.Zoom;
                    // Several files can be picked, but only the first is shown. The picture
                    // loaded before is released, which also frees its file.
                    Image oldImage = this.PibStamp.Image;
                    this.PibStamp.Image = Image.FromFile(FilePath[0]);
                    oldImage?.Dispose();
                    using (Graphics grp = ctrl.CreateGraphics())
                    {
                        // Pixels divided by dots per inch give inches, and times 25.4 give
                        // millimetres: 192 pixels at 96 DPI is 2 inches, or 50.8 mm. The height is
                        // converted with DpiX as well.
                        this.TxbWidth.Text = ((PibStamp.Image.Width / grp.DpiX) * 25.4f).ToString();
                        this.TxbHeight.Text = ((PibStamp.Image.Height / grp.DpiX) * 25.4f).ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 閉じるﾎﾞﾀﾝ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, System.EventArgs e)
        {
            if (this.PibStamp.Image == null)
            {
                // With no picture, the listener gets null instead of image data.
                this.CloseEventHandler(sender, null);
                return;
            }

            // The listener receives a new bitmap drawn from the shown image, so it does not hold
            // the picture box's own image.
            Bitmap bmp = new Bitmap(this.PibStamp.Image);
            if (bmp != null)
            {
                EventArgsImg er = new EventArgsImg();
                er.BitmapImg = bmp;

                // Text that is not a number leaves InputWidth at 0, which gives a 0 by 0 size.
                float.TryParse(this.TxbWidth.Text, out float InputWidth);

                float ImgWidth;
                using (Graphics grp = ctrl.CreateGraphics())
                {
                    // This reverses the conversion done on load: 50.8 mm at 96 DPI gives 192
                    // pixels.
                    ImgWidth = (InputWidth * grp.DpiX) / 25.4f;
                }
                // The height keeps the picture's aspect ratio, so a 400 by 200 picture scaled to
                // 192 pixels wide gets 96.
                float ImgHeight = PibStamp.Image.Height * (ImgWidth / PibStamp.Image.Width);

                // Math.Round rounds to the nearest whole pixel and sends exact halves to the even
                // number.
                er.Width = (int)System.Math.Round(ImgWidth);
                er.Height = (int)System.Math.Round(ImgHeight);

                this.CloseEventHandler(sender, er);
            }
        }
        /// <summary>
        /// 画像幅入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbWidth_TextChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 画像高さ入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void TxbHeight_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 画像幅フォーカス遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbWidth_Leave(object sender, System.EventArgs e)
        {
            // Text that is not a number leaves Wid at 0, so the height becomes 0.
            float.TryParse(this.TxbWidth.Text, out float Wid);
            if (this.PibStamp.Image != null)
            {
                // Only the ratio of the picture's sides matters, so the result is in the same unit
                // as the width box: for a 400 by 200 picture, 50 gives 25, rounded to a whole
                // number.
                float Height = this.PibStamp.Image.Height * (Wid / this.PibStamp.Image.Width);
                this.TxbHeight.Text = System.Math.Round(Height).ToString();
            }
        }
        /// <summary>
        /// 画像高さフォーカス遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbHeight_Leave(object sender, System.EventArgs e)
        {
            // This mirrors TxbWidth_Leave and derives the width from the height. The height box
            // starts hidden, so it runs only once that box is shown and loses focus.
            float.TryParse(this.TxbHeight.Text, out float Hgt);
            if (this.PibStamp.Image != null)
            {
                float Width = this.PibStamp.Image.Width * (Hgt / this.PibStamp.Image.Height);
                this.TxbWidth.Text = System.Math.Round(Width).ToString();
            }
        }

        private void TxbWidth_Enter(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// button2 is also wired to BtnLoadImg_Click, while TxbHeight and label2 start hidden,
        /// which leaves the width as the only size the user types.
        /// </summary>
        private void InitializeComponent()
        {
            this.PibStamp = new PictureBox();
            this.BtnLoadImg = new Button();
            this.TxbWidth = new TextBox();
            this.TxbHeight = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.PnlMain = new Panel();
            this.pictureBox2 = new PictureBox();
            this.button2 = new Button();
            this.panel1 = new Panel();
            this.BtnClose = new Button();
            this.label3 = new Label();
            ((ISupportInitialize)(this.PibStamp)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.PnlMain.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PibStamp
            // 
            this.PibStamp.BackColor = SystemColors.ControlLight;
            this.PibStamp.Location = new Point(19, 12);
            this.PibStamp.Name = "PibStamp";
            this.PibStamp.Size = new Size(280, 142);
            this.PibStamp.TabIndex = 0;
            this.PibStamp.TabStop = false;
            // 
            // BtnLoadImg
            // 
            this.BtnLoadImg.Location = new Point(317, 132);
            this.BtnLoadImg.Name = "BtnLoadImg";
            this.BtnLoadImg.Size = new Size(43, 22);
            this.BtnLoadImg.TabIndex = 1;
            this.BtnLoadImg.Text = "読込";
            this.BtnLoadImg.UseVisualStyleBackColor = true;
            this.BtnLoadImg.Click += new EventHandler(this.BtnLoadImg_Click);
            // 
            // TxbWidth
            // 
            this.TxbWidth.Location = new Point(55, 165);
            this.TxbWidth.Name = "TxbWidth";
            this.TxbWidth.Size = new Size(65, 19);
            this.TxbWidth.TabIndex = 2;
            this.TxbWidth.TextChanged += new EventHandler(this.TxbWidth_TextChanged);
            this.TxbWidth.Enter += new EventHandler(this.TxbWidth_Enter);
            this.TxbWidth.Leave += new EventHandler(this.TxbWidth_Leave);
            // 
            // TxbHeight
            // 
            this.TxbHeight.Location = new Point(190, 165);
            this.TxbHeight.Name = "TxbHeight";
            this.TxbHeight.Size = new Size(65, 19);
            this.TxbHeight.TabIndex = 3;
            this.TxbHeight.Visible = false;
            this.TxbHeight.TextChanged += new EventHandler(this.TxbHeight_TextChanged);
            this.TxbHeight.Leave += new EventHandler(this.TxbHeight_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(32, 169);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "幅";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(161, 170);
            this.label2.Name = "label2";
            this.label2.Size = new Size(25, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "高さ";
            this.label2.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(19, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(280, 142);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // PnlMain
            // 
            this.PnlMain.Controls.Add(this.PibStamp);
            this.PnlMain.Controls.Add(this.label2);
            this.PnlMain.Controls.Add(this.pictureBox2);
            this.PnlMain.Controls.Add(this.pictureBox1);
            this.PnlMain.Controls.Add(this.BtnLoadImg);
            this.PnlMain.Controls.Add(this.label1);
            this.PnlMain.Controls.Add(this.button2);
            this.PnlMain.Controls.Add(this.TxbWidth);
            this.PnlMain.Controls.Add(this.TxbHeight);
            this.PnlMain.Controls.Add(this.panel1);
            this.PnlMain.Location = new Point(3, 3);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new Size(386, 216);
            this.PnlMain.TabIndex = 6;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new Point(19, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(280, 142);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // button2
            // 
            this.button2.Location = new Point(317, 132);
            this.button2.Name = "button2";
            this.button2.Size = new Size(43, 22);
            this.button2.TabIndex = 1;
            this.button2.Text = "読込";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.BtnLoadImg_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.BtnClose);
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(363, 194);
            this.panel1.TabIndex = 6;
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new Point(314, 156);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(43, 22);
            this.BtnClose.TabIndex = 7;
            this.BtnClose.Text = "戻る";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(121, 169);
            this.label3.Name = "label3";
            this.label3.Size = new Size(23, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "mm";
            // 
            // UctLoadBtmStamp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.PnlMain);
            this.Name = "UctLoadBtmStamp";
            this.Size = new Size(512, 359);
            ((ISupportInitialize)(this.PibStamp)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.PnlMain.ResumeLayout(false);
            this.PnlMain.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
