/*
 * Drives the main form through FormDriver and checks its private fields. The tests cover startup
 * defaults, which dropped files open and at what fitted zoom, the zoom and alignment buttons, and
 * edit mode enabling the stamp sources. They also cover stamps that are dropped, dragged, undone
 * and saved. Stamps are placed through ClientOf, so the tests work in image pixels. They are read
 * back from _lstCntrl and the overlay bitmap _bmpImgSub. Most stamp tests start from OpenWithSeal:
 * a 1200x800 white JPG with a 40x20 blue seal.
 */
namespace Ouinkun.Tests
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using JalroNex;
    using Xunit;

    public class FrmMntTests
    {
        /// <summary>
        /// These controls are disabled in move mode and enabled in edit mode.
        /// </summary>
        private static readonly string[] Sources =
            { "TxbDate", "TxbNo", "TxbOther1", "TxbOther2", "TxbOther3", "PibStamp",
              "BtnDateEdit", "BtnNoEdit", "BtnOther1Edit", "BtnOther2Edit", "BtnOther3Edit", "BtnLoadStamp" };

        /// <summary>
        /// The i-th stamp's rectangle in image pixels, built from its stored drop point and its
        /// Width and Height fields.
        /// </summary>
        private static Rectangle Box(FormDriver d, int i) => new Rectangle(
            d.DropPoint(i), new Size((int)FormDriver.Get(d.Stamp(i), "Width"), (int)FormDriver.Get(d.Stamp(i), "Height")));

        /// <summary>
        /// Returns true at the first pixel inside r, clipped to the bitmap, that satisfies ink. If
        /// r lies wholly outside the bitmap, the result is false.
        /// </summary>
        private static bool Inked(Bitmap bmp, Rectangle r, Func<Color, bool> ink)
        {
            for (int x = Math.Max(r.Left, 0); x < Math.Min(r.Right, bmp.Width); x++)
                for (int y = Math.Max(r.Top, 0); y < Math.Min(r.Bottom, bmp.Height); y++)
                    if (ink(bmp.GetPixel(x, y))) return true;
            return false;
        }

        /// <summary>
        /// Any pixel with non-zero alpha counts as drawn on the overlay.
        /// </summary>
        private static bool Opaque(Color c) => c.A > 0;

        /// <summary>At a fitted zoom one client pixel covers more than one image pixel.</summary>
        private static void Near(PointF expected, PointF actual) =>
            Assert.True(Math.Abs(expected.X - actual.X) <= 1 && Math.Abs(expected.Y - actual.Y) <= 1, expected + " ~ " + actual);

        /// <summary>
        /// Location and size are compared separately, each within one pixel per axis.
        /// </summary>
        private static void Near(RectangleF expected, RectangleF actual)
        {
            Near(expected.Location, actual.Location);
            Near(new PointF(expected.Width, expected.Height), new PointF(actual.Width, actual.Height));
        }

        /// <summary>Opens a 1200x800 JPG and sets a 40x20 blue seal as 戻る hands it over.</summary>
        private static FormDriver OpenWithSeal()
        {
            FormDriver d = new FormDriver();
            d.Open(d.WritePicture(1200, 800));
            Bitmap seal = new Bitmap(40, 20);
            using (Graphics g = Graphics.FromImage(seal)) g.Clear(Color.Blue);
            // The handler is called by reflection with a null sender, so no file dialog is
            // involved.
            d.Call("LoadStamp_Closed", null, new EventArgsImg { BitmapImg = seal, Width = 40, Height = 20 });
            return d;
        }

        [Fact]
        public void WindowOpensWithTodayNumberAndMoveMode()
        {
            using (FormDriver d = new FormDriver())
            {
                Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), d.Get<TextBox>("TxbDate").Text);
                Assert.Equal("00000000", d.Get<TextBox>("TxbNo").Text);
                Assert.True(d.Get<RadioButton>("RdbMove").Checked);
                // Move mode is the default, so every stamp source starts disabled.
                Assert.All(Sources, n => Assert.False(d.Get<Control>(n).Enabled, n));
            }
        }

        [Fact]
        public void DroppedJpgOpensFittedAndPngIsRefused()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Open(d.WritePicture(400, 300, ".png"));
                // Dropping a PNG leaves _bmpImg null, so nothing is opened.
                Assert.Null(d.Get<Bitmap>("_bmpImg"));

                string jpg = d.WritePicture(2000, 1200);
                d.Open(jpg);
                // Example: a 600-pixel-wide box gives 600 / 2000 * 0.975 = 0.2925, so the shown
                // rectangle is 585x351.
                float fit = (float)(d.Picture.Width / 2000.0 * 0.975);
                Assert.Equal(fit, d.Zoom, 4);
                Assert.Equal(new SizeF(2000 * fit, 1200 * fit), d.Shown.Size);
                Assert.Equal(jpg, d.Get<string>("_fileName"));
                // The ratio label shows the zoom as a rounded percentage, for example "( 29 % )"
                // for 0.2925.
                Assert.Equal("( " + Math.Round(fit * 100) + " % )", d.Get<Label>("LblRt").Text);
            }
        }

        [Fact]
        public void ZoomButtonsScaleFromTheCornerAndAlign()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Open(d.WritePicture(1000, 500));
                float fit = d.Zoom;
                // The fitted origin is rounded, because after the zoom buttons the corner is
                // expected to sit on whole pixels.
                PointF corner = new PointF((float)Math.Round(d.Shown.X), (float)Math.Round(d.Shown.Y));

                d.Click("BtnZoomIn_Click");
                // Zoom in multiplies the zoom by 1.1 about the top-left corner.
                Near(new RectangleF(corner, new SizeF(1000 * fit * 1.1f, 500 * fit * 1.1f)), d.Shown);
                d.Click("BtnZoomOut_Click");
                // Zoom out multiplies by 0.9, so zooming in and then out leaves 0.99 of the fit,
                // not the fit itself.
                Assert.Equal(fit * 1.1f * 0.9f, d.Zoom, 5);
                Assert.Equal(corner, d.Shown.Location);

                // 100% shows the picture at its own size and keeps the corner. Left then moves it
                // to the origin.
                d.Click("BtnRt100_Click");
                Assert.Equal(new RectangleF(corner, new SizeF(1000, 500)), d.Shown);
                d.Click("BtnLeft_Click");
                Assert.Equal(new RectangleF(0, 0, 1000, 500), d.Shown);
                d.Click("BtnCenter_Click");
                // Center centres the picture horizontally and leaves the top at 0. For a 600-wide
                // box and a 1000-wide picture, x is -200.
                Assert.Equal(new PointF((d.Picture.Width - 1000) / 2f, 0), d.Shown.Location);
                d.Click("BtnRtFit_Click");
                // Fit restores exactly the zoom that was computed when the picture opened.
                Assert.Equal(fit, d.Zoom);
            }
        }

        /// <summary>
        /// Rows: a wide picture fits by the box width, a tall one by the box height, and a square
        /// one by the smaller box side.
        /// </summary>
        [Theory]
        [InlineData(1000, 500, "Width")]
        [InlineData(500, 1000, "Height")]
        [InlineData(600, 600, "")]
        public void FitTakesTheLongSideOrTheShorterSideOfTheBoxForASquare(int width, int height, string side)
        {
            using (FormDriver d = new FormDriver())
            {
                d.Open(d.WritePicture(width, height));
                Size box = d.Picture.Size;
                // Example: a 600x400 box with a 600x600 picture gives 400 / 600 * 0.975 = 0.65.
                // The picture is shown at 390x390, centred at (105, 5).
                float expected = side == "Width" ? (float)(box.Width / (double)width * 0.975)
                    : side == "Height" ? (float)(box.Height / (double)height * 0.975)
                    : (float)(Math.Min(box.Width, box.Height) / (double)width * 0.975);
                Assert.Equal(expected, d.Zoom);
                Assert.Equal((box.Width - expected * width) / 2f, d.Shown.X, 3);
                Assert.Equal((box.Height - expected * height) / 2f, d.Shown.Y, 3);
            }
        }

        [Fact]
        public void EditModeEnablesTheStampSources()
        {
            using (FormDriver d = new FormDriver())
            {
                // Toggling the radio buttons switches every source's Enabled both ways.
                d.Get<RadioButton>("RdbEdit").Checked = true;
                Assert.All(Sources, n => Assert.True(d.Get<Control>(n).Enabled, n));
                d.Get<RadioButton>("RdbMove").Checked = true;
                Assert.All(Sources, n => Assert.False(d.Get<Control>(n).Enabled, n));
            }
        }

        [Fact]
        public void DroppedTextAndSealAreStoredAndDrawnAtTheImagePixel()
        {
            using (FormDriver d = OpenWithSeal())
            {
                // Passing the control itself as drag data places a stamp at the image pixel that
                // ClientOf maps to.
                d.Drop(d.Get<TextBox>("TxbDate"), d.ClientOf(100, 200));
                d.Drop(d.Get<PictureBox>("PibStamp"), d.ClientOf(600, 400));

                // Drop points are stored in image pixels and land within one pixel of the target.
                Near(new Point(100, 200), d.DropPoint(0));
                Assert.True(Inked(d.Overlay, Box(d, 0), Opaque));
                Near(new Rectangle(600, 400, 40, 20), Box(d, 1));
                // (620, 410) is the centre of a 40x20 seal placed at (600, 400).
                Assert.Equal(Color.Blue.ToArgb(), d.Overlay.GetPixel(620, 410).ToArgb());
                // The band just above the seal must stay clear, so the seal is not drawn offset
                // from its stored point.
                Assert.False(Inked(d.Overlay, new Rectangle(600, 300, 40, 90), Opaque));
            }
        }

        [Fact]
        public void StampDraggedInEditModeEndsWhereReleased()
        {
            using (FormDriver d = OpenWithSeal())
            {
                d.Get<RadioButton>("RdbEdit").Checked = true;
                d.Drop(d.Get<PictureBox>("PibStamp"), d.ClientOf(100, 100));

                // The press at (110, 110) lands inside the seal placed at (100, 100).
                d.Mouse("PibImgSub_MouseMove", MouseButtons.None, d.ClientOf(110, 110));
                d.Mouse("PibImgSub_MouseDown", MouseButtons.Left, d.ClientOf(110, 110));
                d.Mouse("PibImgSub_MouseMove", MouseButtons.Left, d.ClientOf(300, 250));
                d.Mouse("PibImgSub_MouseMove", MouseButtons.Left, d.ClientOf(500, 400));
                d.Mouse("PibImgSub_MouseUp", MouseButtons.Left, d.ClientOf(500, 400));

                // The stamp ends at the release point (500, 400), not at the release point less
                // the 10-pixel grab offset (490, 390).
                Near(new Point(500, 400), d.DropPoint(0));
                Assert.Equal(Color.Blue.ToArgb(), d.Overlay.GetPixel(510, 410).ToArgb());
                // The seal's old area is cleared from the overlay.
                Assert.False(Inked(d.Overlay, new Rectangle(100, 100, 40, 20), Opaque));
            }
        }

        [Fact]
        public void UndoRemovesTheLastStampOnlyAndIsHarmlessWhenEmpty()
        {
            using (FormDriver d = OpenWithSeal())
            {
                d.Drop(d.Get<TextBox>("TxbNo"), d.ClientOf(100, 100));
                d.Drop(d.Get<PictureBox>("PibStamp"), d.ClientOf(600, 400));

                // One undo removes only the last stamp, the seal. The number stamp and its ink
                // stay.
                d.Click("BtnUndo_Click");
                Assert.Single(d.Get<IList>("_lstCntrl"));
                Assert.True(Inked(d.Overlay, Box(d, 0), Opaque));
                Assert.False(Inked(d.Overlay, new Rectangle(600, 400, 40, 20), Opaque));

                // The second undo empties the list, the third finds nothing to remove, and the
                // undo button ends up disabled.
                d.Click("BtnUndo_Click");
                d.Click("BtnUndo_Click");
                Assert.Empty(d.Get<IList>("_lstCntrl"));
                Assert.False(d.Get<Button>("BtnUndo").Enabled);
            }
        }

        [Fact]
        public void SaveWritesTheImageSizedJpgWithStampsAndOnlyForJpgNames()
        {
            using (FormDriver d = OpenWithSeal())
            {
                d.Drop(d.Get<TextBox>("TxbDate"), d.ClientOf(100, 200));
                d.Drop(d.Get<PictureBox>("PibStamp"), d.ClientOf(600, 400));
                Rectangle text = Box(d, 0);

                string png = Path.Combine(d.Dir, "out.png");
                // A .png name writes no file.
                d.Call("SaveImageFile", png);
                Assert.False(File.Exists(png));

                string jpeg = Path.Combine(d.Dir, "out.jpeg");
                // A .jpeg name is written at the image's own 1200x800 size.
                d.Call("SaveImageFile", jpeg);
                using (Bitmap saved = new Bitmap(jpeg))
                {
                    Assert.Equal(new Size(1200, 800), saved.Size);
                    Color seal = saved.GetPixel(620, 410);
                    // JPEG compression shifts colours, so the seal is checked with channel bounds
                    // instead of exact blue.
                    Assert.True(seal.B > 200 && seal.R < 60, seal.ToString());
                    // Text pixels come out dark on the white picture. The band above the seal must
                    // hold nothing darker than 0.8 brightness.
                    Assert.True(Inked(saved, text, c => c.GetBrightness() < 0.5f));
                    Assert.False(Inked(saved, new Rectangle(600, 300, 40, 90), c => c.GetBrightness() < 0.8f));
                }
            }
        }

        [Fact]
        public void TextStampTakesItsBoxCurrentFontAndColour()
        {
            using (FormDriver d = OpenWithSeal())
            {
                TextBox date = d.Get<TextBox>("TxbDate");
                d.Drop(date, d.ClientOf(100, 100));

                // What SetFontTextBox sets from the font dialog.
                date.Font = new Font(FontFamily.GenericSansSerif, 30f);
                // Each stamp takes the box's font and colour at drop time, so the first stamp
                // keeps the old ones.
                date.ForeColor = Color.Red;
                d.Drop(date, d.ClientOf(100, 400));

                // The 30-point font makes the second stamp's box more than twice as tall as the
                // first.
                Assert.True(Box(d, 1).Height > 2 * Box(d, 0).Height);
                // Red ink is checked with full alpha and loose channel bounds.
                Assert.True(Inked(d.Overlay, Box(d, 1), c => c.A == 255 && c.R > 200 && c.G < 60 && c.B < 60));
            }
        }
    }
}
