/*
 * Checks that drags on the picture area move the shown image and that later zooms keep its corner.
 * Two drags add up to +130, +30. Zoom in then leaves the dragged corner in place. After a fit, a
 * press without movement followed by zoom out puts the corner back at its fitted place.
 */
namespace Ouinkun.Tests
{
    using System.Drawing;
    using System.Windows.Forms;
    using Xunit;

    public class PanTests
    {
        /// <summary>
        /// When from equals to, the move is skipped, giving a press and release with no motion.
        /// </summary>
        private static void Drag(FormDriver d, Point from, Point to)
        {
            d.Mouse("PibImgSub_MouseDown", MouseButtons.Left, from);
            if (from != to) d.Mouse("PibImgSub_MouseMove", MouseButtons.Left, to);
            d.Mouse("PibImgSub_MouseUp", MouseButtons.Left, to);
        }

        [Fact]
        public void DragsAddUpAndZoomKeepsTheDraggedCorner()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Open(d.WritePicture(1200, 800));
                PointF start = new PointF((float)System.Math.Round(d.Shown.X), (float)System.Math.Round(d.Shown.Y));

                Drag(d, new Point(200, 200), new Point(300, 200));
                Drag(d, new Point(300, 200), new Point(330, 230));
                PointF dragged = d.Shown.Location;
                Assert.Equal(new PointF(start.X + 130, start.Y + 30), dragged);

                d.Click("BtnZoomIn_Click");
                Assert.Equal(dragged, d.Shown.Location);

                d.Click("BtnRtFit_Click");
                Drag(d, new Point(300, 300), new Point(300, 300));
                d.Click("BtnZoomOut_Click");
                Assert.Equal(start, d.Shown.Location);
            }
        }
    }
}
