namespace Ouinkun.Tests
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Drives FrmMnt as the program joins it: the form is shown, so FrmMnt_Load attaches its
    /// handlers, and its private handlers and fields are reached by reflection.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public readonly FrmMnt Form = new FrmMnt();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "ouinkun-" + Guid.NewGuid().ToString("N"));

        public FormDriver()
        {
            Directory.CreateDirectory(this.Dir);
            this.Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) => (T)Get(this.Form, name);

        public static object Get(object o, string name) => o.GetType().GetField(name, All).GetValue(o);

        public object Call(string name, params object[] args) => Call(this.Form, name, args);

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, All).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public PictureBox Picture => this.Get<PictureBox>("PibImgTrg");
        public RectangleF Shown => this.Get<RectangleF>("_rctF");
        public float Zoom => this.Get<float>("_snglZmVl");
        public Bitmap Overlay => this.Get<Bitmap>("_bmpImgSub");

        /// <summary>The i-th placed stamp (a DragCtrlDef).</summary>
        public object Stamp(int i) => ((System.Collections.IList)this.Get<object>("_lstCntrl"))[i];

        public Point DropPoint(int i) => (Point)Get(this.Stamp(i), "DropPoint");

        /// <summary>Writes a white picture of the given size with the given extension.</summary>
        public string WritePicture(int width, int height, string ext = ".jpg")
        {
            string path = Path.Combine(this.Dir, width + "x" + height + ext);
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                bmp.Save(path, ext == ".png" ? ImageFormat.Png : ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>Drops data on the picture area at a client point, through its own OnDragDrop.</summary>
        public void Drop(object data, Point client) => Drop(this.Picture, data, client);

        public static void Drop(Control target, object data, Point client)
        {
            Point s = target.PointToScreen(client);
            DragEventArgs e = new DragEventArgs(data as IDataObject ?? new DataObject(data), 0, s.X, s.Y, DragDropEffects.All, DragDropEffects.Copy);
            Call(target, "OnDragDrop", e);
        }

        public void Open(string path) => this.Drop(new DataObject(DataFormats.FileDrop, new[] { path }), Point.Empty);

        /// <summary>The client point of the picture area over an image pixel.</summary>
        public Point ClientOf(int x, int y) => new Point(
            (int)Math.Ceiling(this.Shown.X + x * this.Zoom),
            (int)Math.Ceiling(this.Shown.Y + y * this.Zoom));

        public void Mouse(string handler, MouseButtons button, Point p) =>
            this.Call(handler, this.Get<PictureBox>("_pibSub"), new MouseEventArgs(button, 1, p.X, p.Y, 0));

        public void Click(string handler) => this.Call(handler, this.Form, EventArgs.Empty);

        public void Dispose()
        {
            this.Form.Dispose();
            Directory.Delete(this.Dir, true);
        }
    }
}
