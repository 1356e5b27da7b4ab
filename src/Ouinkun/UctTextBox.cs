namespace Ouinkun
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Text box with a 1-pixel black frame drawn by the user control around it.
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

        private void UctTextBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.FromArgb(0, 0, 0), 1);
            // The box is at (0,0), so the size arguments come to the box's width and height, e.g.
            // 65 by 19.
            Rectangle r = new Rectangle(this.TxbDate.Location.X, this.TxbDate.Location.Y, this.TxbDate.Location.X + this.TxbDate.Width, this.TxbDate.Location.Y + this.TxbDate.Height);

            g.DrawRectangle(p, r);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.TxbDate.Location = new Point(0, 0);
            this.TxbDate.Name = "TxbDate";
            this.TxbDate.Size = new Size(65, 19);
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
            this.Paint += new PaintEventHandler(this.UctTextBox_Paint);
            this.Resize += new System.EventHandler(this.UctTextBox_Resize);
            ((ISupportInitialize)(this.Pbx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
