/*
 * Tests the seal panel hosted in the form's drop-down st. It is opened in edit mode through
 * BtnLoadStamp_Click, and its buttons are pressed by calling their OnClick. A picture is loaded by
 * answering the file dialog from a timer. One test loads a 300x150 PNG, sets the width in
 * millimetres, and checks the stamp size and how it is drawn. The other closes without loading and
 * expects the current seal to be kept.
 */
namespace Ouinkun.Tests
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class SealPanelTests
    {
        /// <summary>Opens the seal panel as its small button does and returns its hosted panel.</summary>
        private static Control OpenPanel(FormDriver d)
        {
            d.Get<RadioButton>("RdbEdit").Checked = true;
            d.Click("BtnLoadStamp_Click");
            Assert.True(d.Get<ToolStripDropDown>("st").Visible);
            return ((ToolStripControlHost)d.Get<ToolStripDropDown>("st").Items[0]).Control;
        }

        private static void Press(Control panel, string button) =>
            FormDriver.Call(panel.Controls.Find(button, true)[0], "OnClick", EventArgs.Empty);

        /// <summary>Presses 読込 and, in Mono's file dialog, types the path and presses Open.</summary>
        private static void Load(Control panel, string path)
        {
            // The timer runs in the message loop, so it can answer the dialog opened by the press
            // below. It stops itself so it acts only once.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // The last open form is taken to be the file dialog.
                Form dialog = Application.OpenForms.Cast<Form>().Last();
                // The exact type check skips derived combo boxes and picks the plain editable one
                // for the path.
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
            timer.Start();
            Press(panel, "BtnLoadImg");
        }

        [Fact]
        public void LoadedSealIsSizedFromMillimetresAndStamped()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Open(d.WritePicture(1200, 800));
                string seal = d.WritePicture(300, 150, ".png");
                Control panel = OpenPanel(d);

                Load(panel, seal);
                TextBox width = (TextBox)panel.Controls.Find("TxbWidth", true)[0];
                // 300 pixels at 96 dpi is 300 / 96 * 25.4 = 79.375 mm.
                Assert.Equal("79.375", width.Text);
                // 26.4583333 mm is about 100 pixels at 96 dpi, a third of the loaded width.
                width.Text = "26.4583333";
                Press(panel, "BtnClose");

                Assert.False(d.Get<ToolStripDropDown>("st").Visible);
                // The seal image stays 300x150 while the stamp size becomes 100x50, with the
                // height scaled along with the width.
                Assert.Equal(new Size(300, 150), d.Get<PictureBox>("PibStamp").Image.Size);
                Assert.Equal(100, d.Get<int>("stampWidth"));
                Assert.Equal(50, d.Get<int>("stampHeight"));

                d.Drop(d.Get<PictureBox>("PibStamp"), d.ClientOf(600, 400));
                Bitmap overlay = d.Overlay;
                Point at = d.DropPoint(0);
                // Inside the 100x50 box the white seal shows, and just right of it the overlay
                // stays transparent, so the seal is drawn scaled.
                Assert.Equal(Color.White.ToArgb(), overlay.GetPixel(at.X + 98, at.Y + 48).ToArgb());
                Assert.Equal(0, overlay.GetPixel(at.X + 102, at.Y + 25).A);
            }
        }

        [Fact]
        public void BackWithNoImageClosesAndKeepsTheSeal()
        {
            using (FormDriver d = new FormDriver())
            {
                Image current = new Bitmap(10, 10);
                d.Get<PictureBox>("PibStamp").Image = current;
                Control panel = OpenPanel(d);

                Press(panel, "BtnClose");

                Assert.False(d.Get<ToolStripDropDown>("st").Visible);
                // The same reference means closing with nothing loaded does not replace the seal
                // image.
                Assert.Same(current, d.Get<PictureBox>("PibStamp").Image);
            }
        }
    }
}
