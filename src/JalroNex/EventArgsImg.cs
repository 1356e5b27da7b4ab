/*
 * Event data that carries a bitmap with a width, height and file name. The tests use it to hand a
 * seal image to the form.
 */
namespace JalroNex
{
    using System;
    using System.Drawing;

    /// <summary>
    /// 画像受け渡し用イベント引数
    /// </summary>
    public class EventArgsImg : EventArgs
    {
        public Bitmap BitmapImg { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string FileName { get; set; }
    }
}
