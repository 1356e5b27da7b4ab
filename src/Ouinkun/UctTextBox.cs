/*
 * Lays a text box, inset by one pixel, over a picture box the same size as the control, and both
 * stretch with the control through their anchors.
 */
namespace Ouinkun
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Text box with a 1-pixel black frame drawn around it on the picture box behind it, which
    /// covers the whole user control.
    /// </summary>
    public class UctTextBox : UserControl
    {
        private IContainer components;
        private TextBox TxbDate;
        private PictureBox Pbx;

        public UctTextBox()
        {
            this.InitializeComponent();
        }

        private void UctTextBox_Resize(object sender, System.EventArgs e)
        {
        }

        private void Pbx_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The pen is disposed right after the frame is drawn on each paint.
            Pen p = new Pen(Color.Black, 1);
            // The frame runs one pixel outside the box, which sits at (1,1), so at the designed
            // size it is drawn from (0,0) to (64,19), inside the 65 by 20 picture box.
            Rectangle r = new Rectangle(this.TxbDate.Location.X - 1, this.TxbDate.Location.Y - 1, this.TxbDate.Width + 1, this.TxbDate.Height + 1);

            g.DrawRectangle(p, r);
            p.Dispose();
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
        /// TxbDate is added before Pbx, so it sits in front of the picture box, and only the
        /// one-pixel margin that holds the frame stays visible. AutoSize is off so that its
        /// 18-pixel height is kept.
        /// </summary>
        private void InitializeComponent()
        {
            this.TxbDate = new TextBox();
            this.Pbx = new PictureBox();
            ((ISupportInitialize)(this.Pbx)).BeginInit();
            this.SuspendLayout();
            // 
            // TxbDate
            // 
            this.TxbDate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TxbDate.AutoSize = false;
            this.TxbDate.Location = new Point(1, 1);
            this.TxbDate.Name = "TxbDate";
            this.TxbDate.Size = new Size(63, 18);
            this.TxbDate.TabIndex = 3;
            // 
            // Pbx
            // 
            this.Pbx.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Pbx.Location = new Point(0, 0);
            this.Pbx.Name = "Pbx";
            this.Pbx.Size = new Size(65, 20);
            this.Pbx.TabIndex = 4;
            this.Pbx.TabStop = false;
            // 
            // UctTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.TxbDate);
            this.Controls.Add(this.Pbx);
            this.Name = "UctTextBox";
            this.Size = new Size(65, 20);
            this.Pbx.Paint += new PaintEventHandler(this.Pbx_Paint);
            this.Resize += new System.EventHandler(this.UctTextBox_Resize);
            ((ISupportInitialize)(this.Pbx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
