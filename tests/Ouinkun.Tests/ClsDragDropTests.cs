namespace Ouinkun.Tests
{
    using System;
    using Xunit;

    public class ClsDragDropTests
    {
        [Theory]
        [InlineData("*.jpg", ".jpg", true)]
        [InlineData("*.jpg", ".png", false)]
        [InlineData("*.jpg", ".JPG", false)]
        [InlineData("", ".png", true)]
        public void ExtensionListDecidesWhichPictureIsRead(string list, string ext, bool read)
        {
            using (FormDriver d = new FormDriver())
            {
                string path = d.WritePicture(20, 10, ext == ".png" ? ".png" : ".jpg");
                string named = System.IO.Path.ChangeExtension(path, ext);
                if (named != path) System.IO.File.Move(path, named);
                object dragDrop = Activator.CreateInstance(typeof(FrmMnt).Assembly.GetType("JalroNex.ClsDragDrop"), true);

                Assert.Equal(read, FormDriver.Call(dragDrop, "GetBitmap", named, list) != null);
            }
        }
    }
}
