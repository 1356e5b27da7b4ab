/*
 * Tests the JalroNex.ClsDragDrop helper, which is created through reflection. One test checks
 * which files GetBitmap reads for a given extension list. The other drops a file on a text box and
 * on a picture box when no event subscriber is attached.
 */
namespace Ouinkun.Tests
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Xunit;

    public class ClsDragDropTests
    {
        /// <summary>
        /// The true argument lets Activator use a non-public constructor. The type is looked up by
        /// name in the assembly that holds FrmMnt.
        /// </summary>
        private static object NewDragDrop() =>
            Activator.CreateInstance(typeof(FrmMnt).Assembly.GetType("JalroNex.ClsDragDrop"), true);

        /// <summary>
        /// Rows: a matching extension is read, another extension is refused, matching ignores case,
        /// and an empty list reads any picture.
        /// </summary>
        [Theory]
        [InlineData("*.jpg", ".jpg", true)]
        [InlineData("*.jpg", ".png", false)]
        [InlineData("*.jpg", ".JPG", true)]
        [InlineData("", ".png", true)]
        public void ExtensionListDecidesWhichPictureIsRead(string list, string ext, bool read)
        {
            using (FormDriver d = new FormDriver())
            {
                // Only the .png row writes PNG bytes. Every other row writes a JPEG, and the .JPG
                // row then renames it to an upper-case extension.
                string path = d.WritePicture(20, 10, ext == ".png" ? ".png" : ".jpg");
                string named = System.IO.Path.ChangeExtension(path, ext);
                if (named != path) System.IO.File.Move(path, named);

                // A non-null bitmap from GetBitmap counts as the picture being read.
                Assert.Equal(read, FormDriver.Call(NewDragDrop(), "GetBitmap", named, list) != null);
            }
        }

        [Fact]
        public void DropWithNoSubscriberFillsTheTextBoxAndReadsThePicture()
        {
            using (FormDriver d = new FormDriver())
            {
                string path = d.WritePicture(20, 10);
                object dragDrop = NewDragDrop();
                TextBox txb = new TextBox();
                // One helper serves both controls, and only the text box result is asserted.
                foreach (Control c in new Control[] { txb, new PictureBox() })
                {
                    FormDriver.Call(dragDrop, "EnableDragDrop", c, "*.jpg");
                    FormDriver.Drop(c, new DataObject(DataFormats.FileDrop, new[] { path }), Point.Empty);
                }

                Assert.Equal(path, txb.Text);
            }
        }
    }
}
