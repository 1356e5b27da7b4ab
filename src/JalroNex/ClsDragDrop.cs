namespace JalroNex
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// ドラッグ＆ドロップに関わるクラス
    /// </summary>
    internal class ClsDragDrop
    {
        /// <summary>
        /// Shows the Copy cursor only when every dropped path is an existing file. If any path is a
        /// folder, Effect is left unchanged.
        /// </summary>
        public void DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            //ドラッグ中のデータ（カーソル下）を判定
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);

                //ドラッグされた物がフォルダの場合はキャンセル
                foreach (string name in fileNames)
                {
                    if (File.Exists(name) == false)
                    {
                        return;
                    }
                }
                //ドラッグ中のカーソルの上書き。Copyでお馴染みのマウスカーソル。
                e.Effect = DragDropEffects.Copy;
            }
            return;
        }

        //TextBoxのchangeイベント
        public event EventHandler TextBoxChangedEventHandler;
        //画像のchangeイベント
        public event EventHandler<EventArgsImg> PictureBoxChangedEventHandler;

        /// <summary>
        /// ドラッグ＆ドロップ許可
        /// </summary>
        /// <param name="control"></param>
        /// <param name="extList">;区切りで入力（拡張子）</param>
        public void EnableDragDrop(Control control, string extList = "")
        {
            // Each call attaches new handlers, so calling this twice on one control runs the drop
            // handling twice.
            control.AllowDrop = true;
            //ドラッグしたデータがドラッグ＆ドロップ操作に使用できるかどうかを判定
            control.DragEnter += new DragEventHandler
                (
                (s, e) =>
                {
                    //ファイルのときだけファイルをドロップ可能とする
                    e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
                }
                );
            //ドラッグ＆ドロップ動作時にデータを受け取る
            control.DragDrop += new DragEventHandler
                (
                (s, e) =>
                {
                    //コントロールドロップ
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        // Only the first dropped file is used.
                        string[] filePath = (string[])e.Data.GetData(DataFormats.FileDrop);
                        //テキストコントロールの場合
                        if (control.GetType() == typeof(TextBox))
                        {
                            //拡張子でチェック
                            string fileType = Path.GetExtension(filePath[0]);
                            //拡張子チェック
                            if (ChkExt(extList, fileType))
                            {
                                ((TextBox)control).Text = filePath[0];
                                // Raised only when the extension passes ChkExt, and only when
                                // something subscribes.
                                TextBoxChangedEventHandler?.Invoke(s, e);
                            }
                        }
                        //ピクチャー　サポート画像ファイル・・・ (*.bmp, *.jpeg, *.png, *.tiff) |*.bmp;*.jpg;*.png;*.tiff";
                        if (control.GetType() == typeof(PictureBox))
                        {
                            // Returns null when the extension is rejected or the file is not a
                            // picture, and then no event is raised.
                            Bitmap bmp = GetBitmap(filePath[0], extList);
                            if (bmp != null)
                            {
                                EventArgsImg imgData = new EventArgsImg();
                                imgData.BitmapImg = bmp;
                                imgData.Width = bmp.Width;
                                imgData.Height = bmp.Height;
                                imgData.FileName = filePath[0];
                                PictureBoxChangedEventHandler?.Invoke(s, imgData);
                            }
                        }
                    }
                }
                );
        }

        /// <summary>
        /// ドラッグ＆ドロップ処理を無効化
        /// </summary>
        /// <param name="control"></param>
        public void DisableDragDrop(Control control)
        {
            // Drops stop because AllowDrop is false. Handlers added by EnableDragDrop are not
            // removed.
            control.AllowDrop = false;
            //ドラッグしたデータがドラッグ＆ドロップ操作に使用できるかどうかを判定
            control.DragEnter += new DragEventHandler
                (
                (s, e) =>
                {
                    return;
                }
                );
            //ドラッグ＆ドロップ動作時にデータを受け取る
            control.DragDrop += new DragEventHandler
                (
                (s, e) =>
                {
                    return;
                }
                );
        }

        /// <summary>
        /// パスから画像取得
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public Bitmap GetBitmap(string FilePath, string ExtLists)
        {
            // The extension is checked before the file is opened.
            string ExtFile = Path.GetExtension(FilePath);
            if (ChkExt(ExtLists, ExtFile))
            {
                // アクセスモードでオープン
                System.IO.FileStream fs = new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The bitmap reads from a copy in memory, which has to stay open as long as the
                // bitmap does; the file itself is closed before the picture is decoded.
                MemoryStream ms = new MemoryStream();
                fs.CopyTo(ms);
                fs.Close();
                fs.Dispose();
                try
                {
                    //ビットマップを返す
                    return new Bitmap(ms);
                }
                catch (ArgumentException)
                {
                    // A file that is not a picture is refused like a wrong extension.
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 拡張子チェック
        /// </summary>
        /// <param name="extList">拡張子（;区切り）</param>
        /// <param name="trgExt">検査対象拡張子</param>
        /// <returns></returns>
        private bool ChkExt(string extList, string trgExt)
        {
            bool result = false;
            // "*.png;*.jpg" becomes ".png" and ".jpg", the same form that Path.GetExtension
            // returns.
            string[] StrList = extList.Replace("*", "").Split(';');
            // An empty list accepts every extension.
            if (extList.Length > 0)
            {
                foreach (string str in StrList)
                {
                    // The comparison ignores case, so ".PNG" matches ".png".
                    if (string.Equals(str, trgExt, StringComparison.OrdinalIgnoreCase))
                    {
                        result = true;
                        break;
                    }
                }
            }
            else { result = true; }
            return result;
        }
    }
}
