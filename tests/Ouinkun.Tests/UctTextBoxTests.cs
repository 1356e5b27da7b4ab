/*
 * Shows a UctTextBox on a bare form and copies its pixels from the screen. It then checks for a
 * black frame one pixel outside the TxbDate box on all four sides.
 */
namespace Ouinkun.Tests
{
    using System.Drawing;
    using System.Windows.Forms;
    using Xunit;

    public class UctTextBoxTests
    {
        [Fact]
        public void FrameShowsAroundTheTextBox()
        {
            using (Form f = new Form())
            {
                UctTextBox u = new UctTextBox();
                f.Controls.Add(u);
                f.Show();
                // Several DoEvents passes let the form paint before the screen is copied.
                for (int i = 0; i < 10; i++) Application.DoEvents();
                Rectangle box = ((Control)FormDriver.Get(u, "TxbDate")).Bounds;
                // Right and Bottom are already one past the box's last pixel, so only the left and
                // top are moved out by one.
                Rectangle frame = Rectangle.FromLTRB(box.Left - 1, box.Top - 1, box.Right, box.Bottom);

                using (Bitmap shot = new Bitmap(u.Width, u.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(u.PointToScreen(Point.Empty), Point.Empty, u.Size);
                    Point[] sides = { new Point(frame.Left, box.Top + 5), new Point(frame.Right, box.Top + 5),
                                      new Point(box.Left + 5, frame.Top), new Point(box.Left + 5, frame.Bottom) };
                    Assert.All(sides, p => Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(p.X, p.Y).ToArgb()));
                }
            }
        }
    }
}
