/*
 * Runs the main window, which loads a JPEG and shows it fitted, zoomed or panned in PibImgTrg. The
 * user can place text from the panel's text boxes and a stamp image on the picture, then save a
 * JPEG with them drawn in. An image arrives through dragDrop or a command-line path.
 * PicImgFileChanged then builds the display copy and a transparent overlay bitmap of the same
 * size, and every later handler depends on that step having run. Placed items live in _lstCntrl in
 * image pixels and are redrawn onto the overlay, which PibImgTrg_Paint scales into _rctF over the
 * image. Mouse input comes through _pibSub: in move mode it pans, and in edit mode it selects and
 * drags items, with the timer redrawing the overlay during a drag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using JalroNex;

namespace Ouinkun
{
    public partial class FrmMnt : Form
    {
        // クラス内で使用する定数
        private const double CON_DISP_RT = 0.975;
        /// <summary>
        /// Each zoom-in multiplies the scale by 1.1 and each zoom-out by 0.9, so one step in and
        /// one step out leaves 0.99 of the starting scale, not the starting scale itself.
        /// </summary>
        private const double CON_ZOOMIN_RT = 1.1;
        private const double CON_ZOOMOUT_RT = 0.9;
        /// <summary>
        /// Serves as both the pattern given to dragDrop and the string that FrmMnt_Shown searches
        /// for a command-line file's extension.
        /// </summary>
        private const string CON_FILEEXT_LIST = "*.jpg";

        // ドラックコントロール内容定義
        private class DragCtrlDef
        {
            /// <summary>
            /// Chooses the drawing branch in AddDrawCtrl; only TextBox and PictureBox are handled,
            /// and any other type draws nothing.
            /// </summary>
            public System.Type ObjType = null;
            /// <summary>
            /// Keeps a reference to the source control itself, so each redraw reads that control's
            /// current Text, Font, ForeColor or Image, not the values it had at drop time.
            /// </summary>
            public object ObjCtrl = null;
            public Font StrFont = null;
            /// <summary>
            /// Top-left corner of the item in image pixels, not in screen or PictureBox pixels, so
            /// the item stays attached to the same spot on the picture through any zoom or pan.
            /// </summary>
            public Point DropPoint = new Point(0, 0);
            /// <summary>
            /// Hit box size in image pixels. For text it is overwritten with the measured string
            /// size on each draw; for a stamp it comes from stampWidth/stampHeight at drop time and
            /// stays fixed.
            /// </summary>
            public int Width = 0;
            public int Height = 0;
        }

        // クラス内使用変数
        private string _fileName = "";
        /// <summary>
        /// Stays null until an image is loaded, and ReDrawImage, PibImgTrg_Paint and SaveImageFile
        /// check for that null before doing anything.
        /// </summary>
        private Bitmap _bmpImg = null;                  // 画像(表示用)
        private Bitmap _bmpImgSave = null;              // 画像(保存用)
        private Bitmap _bmpImgStamp = null;             // 画像(押印用)
        /// <summary>
        /// Transparent overlay the size of the image, holding every placed item. After any rebuild
        /// it is the same object as _canvasSub, which is why DisposeSub compares the two.
        /// </summary>
        private Bitmap _bmpImgSub = null;               // 画像(フローティングウィンドット)
        /// <summary>
        /// Blank bitmap of the image size, made once per loaded image. Rebuilds copy its width and
        /// height, and the timer clones it to start from an empty overlay.
        /// </summary>
        private Bitmap _bmpImgSubClone = null;          // 画像(フローティングウィンドット:Clone)

        /// <summary>
        /// Area of PibImgTrg, in client pixels, into which both the image and the overlay are
        /// scaled, so both use one mapping.
        /// </summary>
        private RectangleF _rctF = new RectangleF();    // 表示画像のサイズ定義
        private Point _BasePoint = new Point();         // 座標計算用
        /// <summary>
        /// Display pixels per image pixel, 0 until the first image is fitted. An image point is
        /// (client point − _rctF corner) / _snglZmVl; for example, with _rctF.X = 10 and scale 0.5,
        /// client X 110 gives image X 200.
        /// </summary>
        private float _snglZmVl = 0f;                   // 表示倍率
        private Point _pntMsPos = new Point();          // マウス位置
        /// <summary>
        /// Top-left corner of the image at rest. Zoom keeps this corner fixed, and a pan measures
        /// its offset from it.
        /// </summary>
        private Point _pntPicPosS = new Point();        // 画像開始位置
        /// <summary>
        /// Corner reached by the pan in progress. It is set equal to _pntPicPosS on press, so a
        /// click with no movement leaves the view where it was.
        /// </summary>
        private Point _pntPicPosE = new Point();        // 画像終了位置
        /// <summary>
        /// Left at 0 until the first press on the overlay, and panning is ignored while it is 0.
        /// </summary>
        private int _intMsFlg = 0;                      // マウス移動フラグ
        private bool _blnImgZoom = false;               // 拡大縮小判定

        private Graphics _grp = null;
        private Graphics _grpSub = null;                // フローティングウィンドット用

        private Bitmap _canvasTrg = null;               // キャンパス
        private Bitmap _canvasSub = null;               // キャンパス(フローティングウィンドット)

        private int _intDefWidth = 0;                   // デフォルト幅（テキストボックス）
        private int _intDefHeight = 0;                  // デフォルト高さ（テキストボックス）
        /// <summary>
        /// Set by the two mode radio buttons; PibImgSub_MouseMove and PibImgSub_MouseDown branch on
        /// it.
        /// </summary>
        private bool _blnEditing = false;               // 編集モード判定
        /// <summary>
        /// Overlay PictureBox that takes all mouse input over the image, which is why PibImgTrg's
        /// own mouse handlers are empty. Its transparent back colour lets PibImgTrg's painting,
        /// including the overlay bitmap, show through.
        /// </summary>
        private PictureBox _pibSub = new System.Windows.Forms.PictureBox();

        /// <summary>
        /// Placed items in drop order. Undo removes from the end, and hit tests return the earliest
        /// item that matches.
        /// </summary>
        private List<DragCtrlDef> _lstCntrl = new List<DragCtrlDef>(); // ドラッグコントロールリスト
        /// <summary>
        /// Points at the same object as the selected list entry, because DragCtrlDef is a class.
        /// Changing its DropPoint therefore moves the entry in _lstCntrl.
        /// </summary>
        private DragCtrlDef _curCntrl = new DragCtrlDef();  // 現選択コントロール
        /// <summary>
        /// Index of the item under the cursor, set by hovering; -1 means none.
        /// </summary>
        private int _intRectIdx = -1;                       // 現選択コントロールの位置
        private bool _blnRectDrawing = false;               // 矩形描画判定
        private Point mouseDownPoint = Point.Empty;         // マウスカーソルの位置

        /// <summary>
        /// Size in image pixels given to every stamp dropped after LoadStamp_Closed sets it. A
        /// stamp already placed keeps the size it had when dropped.
        /// </summary>
        private int stampWidth = 0;                         // スタンプ幅
        private int stampHeight = 0;                        // スタンプ高さ

        /// <summary>
        /// Popup that hosts the stamp panel. It is built on the first click and reused after that.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDown st = new System.Windows.Forms.ToolStripDropDown();

        private ClsDragDrop dragDrop = new ClsDragDrop();   // ドラックアンドドロップ処理

        /// <summary>
        /// Static and shared by all instances of this form; Load adds a Tick handler to it each
        /// time a form loads.
        /// </summary>
        private static System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public FrmMnt()
        {
            InitializeComponent();
        }

        #region フォームイベント
        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMnt_Load(object sender, EventArgs e)
        {
            //ドラックアンドドロップ制御（画像領域）
            this.dragDrop.EnableDragDrop(this.PibImgTrg, CON_FILEEXT_LIST);
            // The image only reaches this form through this event; PicImgFileChanged does the
            // setup that every later step relies on.
            this.dragDrop.PictureBoxChangedEventHandler += new EventHandler<EventArgsImg>(this.PicImgFileChanged);

            //操作パネルを表示
            this.PnlCtrl.Visible = true;

            //フローティングウィンドット用
            this._pibSub.BringToFront();
            // Lays the overlay exactly over PibImgTrg and makes PibImgTrg its parent, so overlay
            // mouse coordinates line up with the image box.
            this._pibSub.Location = this.PibImgTrg.Location;
            this._pibSub.ClientSize = this.PibImgTrg.Size;
            this._pibSub.Parent = this.PibImgTrg;
            this._pibSub.BackColor = System.Drawing.Color.Transparent;

            Point r, s;
            r = this.Location;
            s = this.PibImgTrg.PointToScreen(this.PibImgTrg.Location);
            _BasePoint = new Point(s.X - r.X, s.Y - r.Y);

            // Mouse handling is attached to the overlay rather than to PibImgTrg, because the
            // overlay sits on top and receives the clicks.
            _pibSub.MouseDown += this.PibImgSub_MouseDown;
            _pibSub.MouseMove += this.PibImgSub_MouseMove;
            _pibSub.MouseUp += this.PibImgSub_MouseUp;

            //初期値
            this.TxbDate.Text = System.DateTime.Now.ToString("yyyy/MM/dd");
            // Setting this raises RdbMove_CheckedChanged, which disables the drag sources and
            // turns off edit mode before the user can do anything.
            this.TxbNo.Text = "00000000";
            this.RdbMove.Checked = true;

            //タイマーセット
            timer.Enabled = false;
            timer.Stop();
            timer.Tick += new EventHandler(TimerOnTime);
            // While enabled, the timer fires once a second and keeps firing until a mouse-down or
            // mouse-up stops it.
            timer.Interval = 1000;
        }

        // タイマー処理
        private void TimerOnTime(object source, EventArgs e)
        {
            // Starts from a fresh clone of the blank template, then rebuilds through
            // ReDrawPicCtrlSub(false), which leaves out the item being dragged and clears the
            // dashed outlines left by earlier mouse moves.
            this.DisposeSub();
            this._bmpImgSub = (Bitmap)(this._bmpImgSubClone.Clone());
            this._canvasSub = (Bitmap)(this._bmpImgSub.Clone());
            this._grpSub = Graphics.FromImage(this._canvasSub);
            this._grpSub.DrawImage(this._bmpImgSub, 0, 0, this._bmpImgSub.Width, this._bmpImgSub.Height);
            this.ReDrawPicCtrlSub(false);
        }

        /// <summary>
        /// 画像ファイル変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicImgFileChanged(object sender, EventArgsImg e)
        {
            // Clones the event's bitmap, so this form owns its own copy of the picture.
            this._bmpImg = (Bitmap)e.BitmapImg.Clone();    //画像コピー(表示用)
            this._bmpImgSave = (Bitmap)this._bmpImg.Clone();        // コピー(保存用)
            this._fileName = e.FileName;   //ファイル名

            //キャンバスを作成、Graphicsを取得
            this._canvasTrg = new Bitmap(this._bmpImg.Width, this._bmpImg.Height);
            this._grp = Graphics.FromImage(this._canvasTrg);
            this._grp.DrawImage(this._bmpImg, 0, 0, this._bmpImg.Width, this._bmpImg.Height);

            //キャンバスを作成、Graphicsを取得(フローティングウィンドット)
            this._bmpImgSub = new Bitmap(this._bmpImg.Width, this._bmpImg.Height);
            this._canvasSub = (Bitmap)this._bmpImgSub.Clone();
            this._grpSub = Graphics.FromImage(this._canvasSub);
            this._grpSub.DrawImage(this._bmpImgSub, 0, 0, this._bmpImg.Width, this._bmpImg.Height);
            // Kept as the blank template for every later overlay rebuild of this image.
            this._bmpImgSubClone = (Bitmap)(this._bmpImgSub.Clone());
 
            // An empty flag fits the whole image in the box and sets _snglZmVl, which the drop and
            // hover handlers divide by.
            this.ReDrawImage("");   //初期状態表示

            //ドラック&ドロップイベント登録
            this.dragDrop.DisableDragDrop(this.PibImgTrg);
            this.PibImgTrgAddDragDrop();
        }

        /// <summary>
        /// 画像を再表示
        /// </summary>
        /// <param name="DrawFlg">描写処理フラグ</param>
        private void ReDrawImage(string DrawFlg = "")
        {
            float bx = 0f, by = 0f;

            if (this._bmpImg == null) return;

            // "+" and "-" keep the top-left corner _pntPicPosS and only resize, so zooming grows
            // or shrinks the picture from that corner. BtnRt100 uses the same path.
            if (DrawFlg == "+" || DrawFlg == "-")
            {
                // 表示倍率(拡大/縮小)
                this._rctF = new RectangleF(this._pntPicPosS.X, this._pntPicPosS.Y, this._snglZmVl * this._bmpImg.Width, this._snglZmVl * this._bmpImg.Height);
            }
            else if (DrawFlg == "L")
            {
                // 表示倍率(左寄せ)
                this._rctF = new RectangleF(0, 0, this._snglZmVl * this._bmpImg.Width, this._snglZmVl * this._bmpImg.Height);

                // 表示倍率計算に使用
                this._pntPicPosS = new Point(0, 0);
            }
            else if (DrawFlg == "C")
            {
                // Only X is centred; Y keeps the current vertical offset. For a box 617 wide and
                // an image drawn 400 wide, bx = (617 − 400) / 2 = 108.5, which is stored in
                // _pntPicPosS as 108 after rounding.
                bx = (this.PibImgTrg.Width - this._snglZmVl * this._bmpImg.Width) / 2f;

                // 表示倍率(中央)
                this._rctF = new RectangleF(
                    bx,
                    this._pntPicPosS.Y,
                    this._snglZmVl * this._bmpImg.Width,
                    this._snglZmVl * this._bmpImg.Height);

                // 表示倍率計算に使用
                this._pntPicPosS = new Point(
                    (int)Math.Round(bx),
                    this._pntPicPosS.Y);
            }
            else if (DrawFlg == "")
            {
                // A landscape image fits the box width and a portrait image fits the height, each
                // with a 0.975 margin.
                if (this._bmpImg.Width > this._bmpImg.Height)
                {
                    // Example: a box 617 wide and an image 2000 × 1000 give 617 / 2000 × 0.975 ≈
                    // 0.3008, so the image is drawn about 601.6 × 300.8.
                    this._snglZmVl = (float)((double)this.PibImgTrg.Width / this._bmpImg.Width * CON_DISP_RT);
                }
                else if (this._bmpImg.Width < this._bmpImg.Height)
                {
                    this._snglZmVl = (float)((double)this.PibImgTrg.Height / this._bmpImg.Height * CON_DISP_RT);
                }
                else
                {
                    // A square image fits the shorter side of the box.
                    this._snglZmVl = (float)((double)Math.Min(this.PibImgTrg.Width, this.PibImgTrg.Height) / this._bmpImg.Width * CON_DISP_RT);
                }
                // Centres in both directions. Continuing the example with box height 767, bx =
                // (617 − 601.6) / 2 ≈ 7.7 and by = (767 − 300.8) / 2 ≈ 233.1, so _pntPicPosS
                // becomes (8, 233).
                bx = (this.PibImgTrg.Width - this._snglZmVl * this._bmpImg.Width)/2f;
                by = (this.PibImgTrg.Height - this._snglZmVl * this._bmpImg.Height) / 2f;

                // 表示倍率((全画面表示)
                this._rctF = new RectangleF(
                    bx,
                    by,
                    this._snglZmVl * this._bmpImg.Width,
                    this._snglZmVl * this._bmpImg.Height);

                // 表示倍率計算に使用
                this._pntPicPosS = new Point(
                    (int)Math.Round(bx),
                    (int)Math.Round(by));
            }
            // Draws the image at once. Refresh then repaints through PibImgTrg_Paint, which draws
            // it again together with the overlay.
            using (Graphics grp = PibImgTrg.CreateGraphics())
            {
                grp.DrawImage(this._bmpImg, this._rctF);
            }
            PibImgTrg.Refresh();
        }

        /// <summary>
        /// 入力用ピクチャー ペイントイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PibImgTrg_Paint(object sender, PaintEventArgs e)
        {
            // With no image loaded, the zoom label is cleared.
            if (this._bmpImg == null)
            {
                this.LblRt.Text = "";
            }
            else
            {
                e.Graphics.DrawImage(this._bmpImg, this._rctF);
                // Shows the scale as a whole percentage; 0.3008 appears as "( 30 % )".
                this.LblRt.Text = "( " + Math.Round(this._snglZmVl * 100).ToString() + " % )";
            }
            //フローティングウィンドットを表示
            this.PibImgSub_Paint(sender, e);
        }

        /// <summary>
        /// フローティングウィンドット ペイントイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PibImgSub_Paint(object sender, PaintEventArgs e)
        {
            // フローティングウィンドット表示
            if (this._bmpImgSub !=null)
                e.Graphics.DrawImage(this._bmpImgSub, this._rctF);
        }

        /// <summary>
        /// 入力用ピクチャー マウスダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PibImgTrg_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #region FLAG値
        /// <summary>
        /// フローティングウィンドット用画像クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PibImgSub_MouseDown(object sender, MouseEventArgs e)
        {
            // Enables panning from now on. Setting the end corner equal to the start corner means
            // a click without a drag changes nothing on release.
            this._intMsFlg = 1;
            this._pntPicPosE = this._pntPicPosS;
            this._pntMsPos = new Point(e.X, e.Y);
            // The move handler passes its point through the same PointToClient, so the difference
            // between the two is the mouse travel in pixels.
            this._pntMsPos = this.PibImgTrg.PointToClient(this._pntMsPos);

            //マウス動作逐次セット
            timer.Enabled = false;
            timer.Stop();

            if (this._blnEditing == true)
            {
                // _intRectIdx was set by the last hover, so pressing over a placed item selects it
                // for dragging.
                if (this._intRectIdx >= 0)
                {
                    this._curCntrl = this._lstCntrl[this._intRectIdx];
                }
                else
                {
                    //矩形描画開始
                    this._blnRectDrawing = true;
                    // Pressing over empty space in edit mode sets the cross cursor and the
                    // rectangle-drawing flag instead of selecting an item.
                    this._pibSub.Cursor = Cursors.Cross;
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// 入力用ピクチャー マウスアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PibImgTrg_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// フレータングウィンドット マウスアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PibImgSub_MouseUp(object sender, MouseEventArgs e)
        {
            timer.Enabled = false;
            timer.Stop();
            // The corner a pan ended at is the base for the next pan and zoom.
            this._pntPicPosS = this._pntPicPosE;
            // フレータングウィンドットを再描画
            this.ReDrawPicCtrlSub(true);
        }

        /// <summary>
        /// 入力用ピクチャー マウス移動処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PibImgTrg_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// フローティングウィンドット マウス移動処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PibImgSub_MouseMove(object sender, MouseEventArgs e)
        {
            // Pan offsets come from this converted point, while the edit-mode branches below use
            // the raw event coordinates.
            Point r = PibImgTrg.PointToClient(new System.Drawing.Point(e.X, e.Y));
            if (this._blnEditing == false)
            {
                // mv 移動モード時処理
                // 画像移動
                if (this._intMsFlg == 0) return;
                // With no image loaded yet, the scale is still 0, and this return skips panning.
                if (this._snglZmVl == 0) return;

                if (e.Button == MouseButtons.Left)
                {
                    int bx, by;
                    if (this._blnImgZoom)
                    {
                        this._blnImgZoom = false;
                        this._pntPicPosS = this._pntPicPosE;
                        bx = this._pntPicPosS.X;
                        by = this._pntPicPosS.Y;
                    }
                    else
                    {
                        // The new corner is the resting corner plus the mouse travel. For a start
                        // of (8, 233), a press at (100, 100) and the mouse now at (150, 80), the
                        // result is (58, 213).
                        bx = this._pntPicPosS.X + r.X - this._pntMsPos.X; 
                        by = this._pntPicPosS.Y + r.Y - this._pntMsPos.Y;
                    }
                    this._rctF = new RectangleF(bx, by, this._snglZmVl * this._bmpImg.Width, this._snglZmVl * this._bmpImg.Height);
                    this._pntPicPosE = new Point( bx, by );
                    // Only the image rectangle moves; _pntPicPosS is not updated until mouse-up.
                    this.PibImgTrg.Refresh();
                }
            } else {
                if (e.Button == MouseButtons.Left)
                {
                    // ed 編集モード時処理
                    // コントロール再表示
                    if (this._intRectIdx >= 0)
                    {
                        if (this._curCntrl.ObjType == typeof(System.Windows.Forms.TextBox))
                        {
                            // Moves the selected item's top-left corner to the cursor in image
                            // pixels. Because _curCntrl is the list entry, the list changes too.
                            this._curCntrl.DropPoint = new Point(
                                (int)((e.X - this._rctF.X) / this._snglZmVl), 
                                (int)((e.Y - this._rctF.Y) / this._snglZmVl));
                        }
                        else if (this._curCntrl.ObjType == typeof(System.Windows.Forms.PictureBox))
                        {
                            this._curCntrl.DropPoint = new Point(
                                (int)((e.X - this._rctF.X) / this._snglZmVl),
                                (int)((e.Y - this._rctF.Y) / this._snglZmVl));
                        }
                        // Draws a dashed outline at the new position onto the current overlay. The
                        // timer later rebuilds the overlay without the item, and mouse-up draws it
                        // back.
                        this.AddDrawPicCtrlSub(ref this._grpSub, _curCntrl);
                        this._pibSub.Refresh();

                        //タイマー起動
                        timer.Enabled = true;
                        // Restarted on every move, so a tick repaints the overlay about once a
                        // second while the left button stays down and the mouse keeps moving.
                        timer.Start();
                        return;
                    }
                }
                else if (e.Button != MouseButtons.Right)
                {
                    //ホバー判定
                    int bx = (int)((e.X - this._rctF.X) / this._snglZmVl);
                    // Hover hit test: the cursor is converted to image pixels and matched against
                    // each item's DropPoint and Width/Height box.
                    int by = (int)((e.Y - this._rctF.Y) / this._snglZmVl);

                    this._intRectIdx = this.GetDragCtrlIdx(new Point(bx, by));
                    if (this._intRectIdx < 0)
                    {
                        this._pibSub.Cursor = Cursors.Default;
                        return;
                    }
                    this._pibSub.Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// フォームリサイズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMnt_Resize(object sender, EventArgs e)
        {
            // A resize always refits the whole image and discards any zoom or pan. It then keeps
            // the overlay the same size as the image box.
            this.ReDrawImage();
            this._pibSub.Location = PibImgTrg.Location;
            this._pibSub.Size = PibImgTrg.Size;
            this._pibSub.BringToFront();
            this._pibSub.Refresh();
        }
        #endregion

        /// <summary>
        /// Drag&Dropイベント
        /// </summary>
        private void PibImgTrgAddDragDrop()
        {
            PibImgTrg.AllowDrop = true;
            // DragEnterイベント
            PibImgTrg.DragEnter += new DragEventHandler(
                (s, e) =>
                {
                    // Only drags that carry a TextBox or a PictureBox object are accepted, which
                    // are the panel's drag sources; anything else shows no-drop.
                    e.Effect = e.Data.GetDataPresent(typeof(TextBox)) || e.Data.GetDataPresent(typeof(PictureBox)) ? DragDropEffects.Copy : DragDropEffects.None;
                }
            );

            // DragDropイベント
            PibImgTrg.DragDrop += new DragEventHandler(
                (s, e) =>
                {
                    if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TextBox)))
                    {
                        // The data is the text box itself, not its text, so later edits to that
                        // box change the placed text at the next overlay rebuild.
                        System.Windows.Forms.TextBox txb = (System.Windows.Forms.TextBox)e.Data.GetData(typeof(System.Windows.Forms.TextBox));

                        DragCtrlDef o = new DragCtrlDef();
                        o.ObjType = typeof(TextBox);
                        o.ObjCtrl = txb;
                        o.StrFont = txb.Font;

                        //ドロップ位置
                        Point r = new Point(e.X, e.Y);
                        // The event's X and Y are screen coordinates. They are converted to
                        // PibImgTrg client pixels and then to image pixels through _rctF and the
                        // scale.
                        r = PibImgTrg.PointToClient(r);
                        o.DropPoint = new Point((int)((r.X - this._rctF.X) / this._snglZmVl), (int)((r.Y - this._rctF.Y) / this._snglZmVl));

                        //描画
                        this.AddDrawCtrl(ref this._grpSub, ref o);
                        this.AddDragCtrlDefList(o);

                        // The overlay shown and saved becomes the canvas just drawn on.
                        this._bmpImgSub = this._canvasSub;
                        this._pibSub.Refresh();

                    }
                    else if (e.Data.GetDataPresent(typeof(System.Windows.Forms.PictureBox)))
                    {
                        System.Windows.Forms.PictureBox pib = (System.Windows.Forms.PictureBox)e.Data.GetData(typeof(System.Windows.Forms.PictureBox));

                        DragCtrlDef o = new DragCtrlDef();
                        o.ObjType = typeof(PictureBox);
                        o.ObjCtrl = pib;
                        o.StrFont = null;

                        //ドロップ位置
                        Point r = new Point(e.X, e.Y);
                        r = PibImgTrg.PointToClient(r);
                        o.DropPoint = new Point((int)((r.X - this._rctF.X) / this._snglZmVl), (int)((r.Y - this._rctF.Y) / this._snglZmVl));

                        //デフォルト値
                        o.Width = this.stampWidth;
                        o.Height = this.stampHeight;

                        //描画
                        this.AddDrawCtrl(ref this._grpSub, ref o);
                        this.AddDragCtrlDefList(o);
                        this._bmpImgSub = this._canvasSub;
                        this._pibSub.Refresh();
                    }
                }
            );
        }

        /// <summary>
        /// フォーム マウス移動処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMnt_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// パネル マウス移動処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PnlMent_MouseMove(object sender, MouseEventArgs e)
        {

        }

        #region ボタンイベント
        /// <summary>
        /// 拡大
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnZoomIn_Click(object sender, EventArgs e)
        {
            // For example, 0.3008 becomes about 0.3309.
            this._snglZmVl = (float)(this._snglZmVl * CON_ZOOMIN_RT);
            this.ReDrawImage("+");    // 表示画像範囲更新
        }

        /// <summary>
        /// 縮小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnZoomOut_Click(object sender, EventArgs e)
        {
            this._snglZmVl = (float)(this._snglZmVl * CON_ZOOMOUT_RT);
            this.ReDrawImage("-");    // 表示画像範囲更新
        }

        //左寄せ
        private void BtnLeft_Click(object sender, EventArgs e)
        {
            this.ReDrawImage("L");    // 表示画像範囲更新
        }

        //中央寄せ
        private void BtnCenter_Click(object sender, EventArgs e)
        {
            this.ReDrawImage("C");    // 表示画像範囲更新
        }

        //全体表示
        private void BtnRtFit_Click(object sender, EventArgs e)
        {
            this.ReDrawImage("");    // 表示画像範囲更新
        }

        //100%
        private void BtnRt100_Click(object sender, EventArgs e)
        {
            // Sets exactly one display pixel per image pixel. The "+" path keeps the current
            // top-left corner.
            this._snglZmVl = 1F;
            this.ReDrawImage("+");    // 表示画像範囲更新
        }
        #endregion

        /// <summary>
        /// フォーム表示イベント
        /// コマンドライン引数取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMnt_Shown(object sender, EventArgs e)
        {
            // The first element is the program path, so a file to open is the second.
            string[] Args = System.Environment.GetCommandLineArgs();

            if (Args.Length >= 2)
            {
                //イメージドロップイベント呼び出し
                if (Args.Length >= 2 && Args.Count() >= 2)
                {
                    // Checks whether the extension occurs inside "*.jpg" past the first character.
                    // ".JPG" becomes ".jpg", is found at index 1 and passes; ".jpeg" is not found
                    // (-1); an empty extension is found at 0 and is also rejected.
                    if (CON_FILEEXT_LIST.IndexOf(Path.GetExtension(Args[1]).ToLower()) > 0)
                    {
                        // A separate helper instance only reads the file; the field instance and
                        // its event are not involved.
                        ClsDragDrop dragDrop = new ClsDragDrop();
                        Bitmap bmp = dragDrop.GetBitmap(Args[1], CON_FILEEXT_LIST);
                        if (bmp != null)
                        {
                            EventArgsImg args = new EventArgsImg();
                            args.BitmapImg = bmp;
                            args.FileName = Args[1];
                            // Calls the image handler directly with a built event, so the
                            // command-line load follows the same path as a dropped file.
                            PicImgFileChanged(sender, args);    // イメージドロップイベント
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 移動モードに変更
        /// ドラッグ用コントロールを無効化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdbMove_CheckedChanged(object sender, EventArgs e)
        {
            // The handler ignores Checked, so it runs whenever this button's state flips,
            // including when RdbEdit is selected.
            this.SetDragctrlEnable(false);
            this._blnEditing = false;
        }

        /// <summary>
        /// 編集モードに変更
        /// ドラッグ用コントロールを有効化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void RdbEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.SetDragctrlEnable(true);
            this._blnEditing = true;
        }

        #region テキストボックス系イベント

        /// <summary>
        /// 入力日付 イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbDate_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 入力日付 マウス移動イベント
        /// ドラッグ開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbDate_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.TextBox txb = (System.Windows.Forms.TextBox)sender;
            if (txb != null && e.Button == MouseButtons.Left)
            {
                if (txb.Text != string.Empty)
                {
                    // Passes the control itself as drag data, which the DragEnter and DragDrop
                    // handlers on PibImgTrg expect. An empty box starts no drag.
                    txb.DoDragDrop(txb, DragDropEffects.All);
                }
            }
        }

        /// <summary>
        /// 読込番号 マウス移動イベント
        /// ドラッグ開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbNo_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.TextBox txb = (System.Windows.Forms.TextBox)sender;
            if (txb != null && e.Button == MouseButtons.Left)
            {
                if (txb.Text != string.Empty)
                {
                    txb.DoDragDrop(txb, DragDropEffects.All);
                }
            }
        }

        /// <summary>
        /// その他１ マウス移動イベント
        /// ドラッグ開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbOther1_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.TextBox txb = (System.Windows.Forms.TextBox)sender;
            if (txb != null && e.Button == MouseButtons.Left)
            {
                if (txb.Text != string.Empty)
                {
                    txb.DoDragDrop(txb, DragDropEffects.All);
                }
            }
        }

        /// <summary>
        /// その他２ マウス移動イベント
        /// ドラッグ開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbOther2_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.TextBox txb = (System.Windows.Forms.TextBox)sender;
            if (txb != null && e.Button == MouseButtons.Left)
            {
                if (txb.Text != string.Empty)
                {
                    txb.DoDragDrop(txb, DragDropEffects.All);
                }
            }
        }

        /// <summary>
        /// その他３ マウス移動イベント
        /// ドラッグ開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbOther3_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.TextBox txb = (System.Windows.Forms.TextBox)sender;
            if (txb != null && e.Button == MouseButtons.Left)
            {
                if (txb.Text != string.Empty)
                {
                    txb.DoDragDrop(txb, DragDropEffects.All);
                }
            }
        }

        /// <summary>
        /// スタンプピクチャー マウス移動イベント
        /// ドラッグ開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PibStamp_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.PictureBox pib = (System.Windows.Forms.PictureBox)sender;
            if (pib != null && e.Button == MouseButtons.Left)
            {
                // Checks PibStamp itself rather than the sender, so no stamp is dragged until one
                // has been loaded.
                if (this.PibStamp.Image != null)
                {
                    pib.DoDragDrop(pib, DragDropEffects.All);
                }
            }
        }

        /// <summary>
        /// 範囲指示ピクチャー マウス移動イベント（裏面非表示）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UtbRct_MouseMove(object sender, MouseEventArgs e)
        {
            System.Drawing.Rectangle r = (Rectangle)sender;
        }
        /// <summary>
        /// 入力日付 マウスアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxbDate_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDownPoint = System.Drawing.Point.Empty;
        }
        #endregion

        /// <summary>
        /// フォント設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDateEdit_Click(object sender, EventArgs e)
        {
            this.SetFontTextBox(this.TxbDate);
        }

        /// <summary>
        /// フォント設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNoEdit_Click(object sender, EventArgs e)
        {
            this.SetFontTextBox(this.TxbNo);
        }

        /// <summary>
        /// フォント設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOther1Edit_Click(object sender, EventArgs e)
        {
            this.SetFontTextBox(this.TxbOther1);
        }

        /// <summary>
        /// フォント設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOther2Edit_Click(object sender, EventArgs e)
        {
            this.SetFontTextBox(this.TxbOther2);
        }

        /// <summary>
        /// フォント設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOther3Edit_Click(object sender, EventArgs e)
        {
            this.SetFontTextBox(this.TxbOther3);
        }

        /// <summary>
        /// スタンプ設定　ダイアログ開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLoadStamp_Click(object sender, EventArgs e)
        {
            
            // Builds the popup only on the first click; later clicks reopen the same panel at the
            // cursor.
            if (this.st.Items.Count == 0)
            {
                UctLoadBtmStamp uct = new UctLoadBtmStamp();
                uct.CloseEventHandler += new EventHandler<EventArgsImg>(this.LoadStamp_Closed);

                System.Windows.Forms.ToolStripControlHost item =
                    new System.Windows.Forms.ToolStripControlHost(uct.PnlMain);

                // アイテムを追加
                this.st.Items.Add(item);

                this.st.BackColor = Color.Beige;

            }
            this.st.Show(System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// スタンプ設定　設定画像返却
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadStamp_Closed(object sender, EventArgsImg e)
        {
            // A null event closes the popup without changing the current stamp.
            if (e == null)
            {
                this.st.Close();
                return;
            }
            this.PibStamp.SizeMode = PictureBoxSizeMode.Zoom;
            // Placed stamps hold a reference to PibStamp, so a newly loaded image also appears in
            // stamps already on the picture at the next rebuild, at their old sizes.
            this.PibStamp.Image = e.BitmapImg;
            this.stampWidth = e.Width;
            this.stampHeight = e.Height;
            this.st.Close();
        }


        /// <summary>
        /// ドロップしたものを一つ取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnUndo_Click(object sender, EventArgs e)
        {
            // Passing Count removes the newest item; with an empty list nothing is removed.
            this.RemoveDragCtrlDef(this._lstCntrl.Count);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog())
            {
                // Suggests the loaded file's own path, so accepting the default overwrites the
                // source after the overwrite prompt.
                sfd.FileName = this._fileName;
                sfd.Filter = "JPG|*.jpg|JPEG形式|*.jpeg";
                sfd.FilterIndex = 1;
                sfd.Title = "保存先のファイルを選択してください";
                sfd.RestoreDirectory = true;
                sfd.OverwritePrompt = true;
                sfd.CheckPathExists = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    this.SaveImageFile(sfd.FileName);
                }
            }
        }

        /// <summary>
        /// JPG画像保存
        /// </summary>
        /// <param name="FileName"></param>
        private void SaveImageFile(string FileName)
        {
            // Saving needs both an image and an overlay, so nothing happens before an image is
            // loaded.
            if (_bmpImg == null || _bmpImgSub == null) return;

            string ext = Path.GetExtension(FileName);
            // Composites onto a copy of the full-size image, so the on-screen bitmap is left
            // untouched.
            Bitmap newImg = new Bitmap(_bmpImg);
            Graphics grp = Graphics.FromImage(newImg);

            // The extension is compared case-insensitively, and only .jpg and .jpeg are written;
            // any other typed extension saves nothing and gives no message.
            switch (ext.ToUpper())
            {
                case ".JPEG":
                case ".JPG":
                    // The overlay is the image's size with items in image pixels, so drawing it at
                    // the origin puts every item where it appears on screen.
                    grp.DrawImage(_bmpImgSub, new Point(0, 0));
                    newImg.Save(FileName, ImageFormat.Jpeg);
                    break;
                default:
                    break;
            }
            grp.Dispose();
            newImg.Dispose();
        }

        /// <summary>
        /// ドロップしたコントロールを描写
        /// </summary>
        /// <param name="Grp"></param>
        /// <param name="DragCtrl"></param>
        private void AddDrawCtrl(ref Graphics Grp, ref DragCtrlDef DragCtrl)
        {
            if (DragCtrl.ObjType == typeof(System.Windows.Forms.TextBox))
            {
                TextBox txb = (TextBox)DragCtrl.ObjCtrl;

                // Rebuilds the font from the text box's current name, size and style, so a font
                // picked later in SetFontTextBox also changes text that was placed earlier.
                Font font = new Font(txb.Font.Name, txb.Font.Size, txb.Font.Style);

                Brush brush = new SolidBrush(txb.ForeColor);

                float x = DragCtrl.DropPoint.X;
                float y = DragCtrl.DropPoint.Y;

                StringFormat stringFormat = new StringFormat();

                Grp.DrawString(txb.Text, font, brush, x, y, stringFormat);
                // Measured with a maximum width of 1000; this size becomes the item's hit box and
                // outline size.
                SizeF sf = Grp.MeasureString(txb.Text, font, 1000, stringFormat);

                DragCtrl.Width = (int)sf.Width;
                DragCtrl.Height = (int)sf.Height;
                font.Dispose();
                brush.Dispose();
                stringFormat.Dispose();
            }
            else if (DragCtrl.ObjType == typeof(System.Windows.Forms.PictureBox))
            {
                // Resizes the stamp image to the item's stored Width × Height before drawing it at
                // DropPoint.
                Bitmap bmp = new Bitmap(((System.Windows.Forms.PictureBox)DragCtrl.ObjCtrl).Image, DragCtrl.Width, DragCtrl.Height);

                float x = DragCtrl.DropPoint.X;
                float y = DragCtrl.DropPoint.Y;

                Grp.DrawImage(bmp, x, y, DragCtrl.Width, DragCtrl.Height);
                bmp.Dispose();
            }
        }

        /// <summary>
        /// ドロップしたコントロールを描写
        /// </summary>
        /// <param name="Grp"></param>
        /// <param name="DragCtrl"></param>
        private void AddDrawCtrl(Graphics Grp, ref DragCtrlDef DragCtrl)
        {
            if (DragCtrl.ObjType == typeof(System.Windows.Forms.TextBox))
            {
                TextBox txb = (TextBox)DragCtrl.ObjCtrl;

                Font font = new Font(txb.Font.Name, txb.Font.Size, txb.Font.Style);

                Brush brush = new SolidBrush(txb.ForeColor);

                float x = (DragCtrl.DropPoint.X + (int)(this._rctF.X / this._snglZmVl)) / this._snglZmVl ;
                float y = (DragCtrl.DropPoint.Y + (int)(this._rctF.Y / this._snglZmVl)) / this._snglZmVl ;


                StringFormat stringFormat = new StringFormat();

                Grp.DrawString(txb.Text, font, brush, x, y, stringFormat);
                SizeF sf = Grp.MeasureString(txb.Text, font, 1000, stringFormat);

                DragCtrl.Width = (int)sf.Width;
                DragCtrl.Height = (int)sf.Height;
                font.Dispose();
                brush.Dispose();
                stringFormat.Dispose();
            }
            else if (DragCtrl.ObjType == typeof(System.Windows.Forms.PictureBox))
            {
                Bitmap bmp = new Bitmap(((System.Windows.Forms.PictureBox)DragCtrl.ObjCtrl).Image, DragCtrl.Width, DragCtrl.Height);

                float x = (DragCtrl.DropPoint.X - (int)this._rctF.X) / this._snglZmVl ;
                float y = (DragCtrl.DropPoint.Y - (int)this._rctF.Y) / this._snglZmVl ;

                Grp.DrawImage(bmp, x, y, DragCtrl.Width, DragCtrl.Height);
                bmp.Dispose();
            }
        }

        /// <summary>
        /// フローティングウインドにドロップしたコントロールの枠を描写
        /// </summary>
        /// <param name="Grp"></param>
        /// <param name="TrgCntrl"></param>
        private void AddDrawPicCtrlSub(ref Graphics Grp, DragCtrlDef TrgCntrl)
        {
            // The outline is drawn in image pixels on the overlay, so it scales with the picture
            // like the items.
            Pen hPen = new Pen(Color.LightSeaGreen, 0.75f);
            hPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            Rectangle rc = new System.Drawing.Rectangle();

            rc.X = TrgCntrl.DropPoint.X;
            rc.Y = TrgCntrl.DropPoint.Y;
            rc.Width = TrgCntrl.Width;
            rc.Height = TrgCntrl.Height;

            Grp.DrawRectangle(hPen, rc);
            hPen.Dispose();
        }

        /// <summary>
        /// Releases the overlay, canvas and Graphics drawn before, before new ones are made. The
        /// overlay is often the canvas itself.
        /// </summary>
        private void DisposeSub()
        {
            // Needs _bmpImgSub, _canvasSub and _grpSub all set, which PicImgFileChanged ensures;
            // if the first two are the same bitmap, it is disposed only once.
            if (this._bmpImgSub != this._canvasSub) this._bmpImgSub.Dispose();
            this._canvasSub.Dispose();
            this._grpSub.Dispose();
        }

        /// <summary>
        /// 指定コントロール再表示
        /// </summary>
        /// <param name="CurDisp"></param>
        private void ReDrawPicCtrlSub(bool CurDisp = true)
        {
            int i = 0;
            // Before any image is loaded there is no overlay, so the method returns without
            // rebuilding.
            if (this._bmpImgSub == null)
            {
                return;
            }

            //初期化
            this.DisposeSub();
            // Always starts from a blank bitmap of the image size and redraws from _lstCntrl, so
            // the list is the only record of placed items.
            this._bmpImgSub = new Bitmap(this._bmpImgSubClone.Width , this._bmpImgSubClone.Height);
            this._canvasSub = (Bitmap)this._bmpImgSub.Clone();
            this._grpSub = Graphics.FromImage(this._canvasSub);

            foreach(DragCtrlDef o in this._lstCntrl)
            {
                // With CurDisp false, the selected item is left out, so during a drag only its
                // dashed outline shows.
                if (!CurDisp && i == this._intRectIdx)
                {
                    //移動用のコントロールは再描写しない
                }
                else
                {
                    DragCtrlDef p = o;
                    this.AddDrawCtrl(ref this._grpSub, ref p);
                }
                i++;
            }

            this._grpSub.DrawImage(this._bmpImgSub, this._rctF);
            this._bmpImgSub.Dispose();

            //貼り付け完了
            this._bmpImgSub = this._canvasSub;
            this._pibSub.Refresh();

        }

        /// <summary>
        ///  フォントダイアログを表示
        /// </summary>
        /// <param name="Txb"></param>
        private void SetFontTextBox(System.Windows.Forms.TextBox Txb)
        {
            System.Windows.Forms.FontDialog fd = new System.Windows.Forms.FontDialog();
            fd.Font = Txb.Font;
            fd.Color = Txb.ForeColor;
            // Limits the font size to between 8 and 36. Cancel leaves the box unchanged; any other
            // result applies both the font and the colour.
            fd.MaxSize = 36;
            fd.MinSize = 8;
            fd.FontMustExist = true;
            fd.AllowVerticalFonts = false;
            fd.ShowColor = true;
            fd.ShowEffects = true;
            fd.FixedPitchOnly = false;
            fd.AllowVectorFonts = true;

            if (fd.ShowDialog() != DialogResult.Cancel)
            {
                Txb.Font = fd.Font;
                Txb.ForeColor = fd.Color;

            }
        }

        /// <summary>
        /// ドラック&ドロップできるコントロールを切り替える
        /// </summary>
        /// <param name="CtrlTextBoxEnable"></param>
        private void SetDragctrlEnable(bool CtrlTextBoxEnable = false)
        {
            if (CtrlTextBoxEnable)
            {
                // 編集中はテキストボックスをアクティブにする
                this.RdbMove.ForeColor = System.Drawing.Color.Gray;
                this.RdbEdit.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // 移動中はテキストボックスを非アクティブにする
                this.RdbMove.ForeColor = System.Drawing.Color.Black;
                this.RdbEdit.ForeColor = System.Drawing.Color.Gray;
            }

            // Disabled controls get no mouse events, so in move mode none of the drag sources can
            // start a drag.
            this.TxbDate.Enabled = CtrlTextBoxEnable;
            this.TxbNo.Enabled = CtrlTextBoxEnable;
            this.TxbOther1.Enabled = CtrlTextBoxEnable;
            this.TxbOther2.Enabled = CtrlTextBoxEnable;
            this.TxbOther3.Enabled = CtrlTextBoxEnable;
            this.PibStamp.Enabled = CtrlTextBoxEnable;

            this.BtnDateEdit.Enabled = CtrlTextBoxEnable;
            this.BtnNoEdit.Enabled = CtrlTextBoxEnable;
            this.BtnOther1Edit.Enabled = CtrlTextBoxEnable;
            this.BtnOther2Edit.Enabled = CtrlTextBoxEnable;
            this.BtnOther3Edit.Enabled = CtrlTextBoxEnable;
            this.BtnLoadStamp.Enabled = CtrlTextBoxEnable;
        }

        private void PibStamp_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// ドロップリスト追加
        /// </summary>
        /// <param name="DragCtrl"></param>
        private void AddDragCtrlDefList(DragCtrlDef DragCtrl)
        {
            this._lstCntrl.Add(DragCtrl);
            // The list is never empty right after an Add, so Undo is always enabled here.
            if (this._lstCntrl.Count > 0)
            {
                this.BtnUndo.Enabled = true;
            }
        }

        /// <summary>
        /// ドロップリストから削除
        /// </summary>
        /// <param name="Idx"></param>
        private void RemoveDragCtrlDef(int Idx = -1)
        {
            // Idx counts from 1: a negative value means the last item, and 0 removes nothing but
            // still redraws. With 3 items, Idx 3 removes index 2.
            if (Idx < 0) Idx = this._lstCntrl.Count;
            if (Idx > 0)
            {
                this._lstCntrl.RemoveAt(Idx - 1);
            }
            this.ReDrawPicCtrlSub(true);
            if (this._lstCntrl.Count == 0)
            {
                // Undo is disabled only once the list is empty.
                this.BtnUndo.Enabled = false;
            }
        }

        /// <summary>
        /// ドロップリスト取得
        /// </summary>
        /// <param name="Idx"></param>
        /// <returns></returns>
        private DragCtrlDef GetDragCtrlDef(int Idx = -1)
        {
            int i = this._lstCntrl.Count - 1;

            if (Idx >= 0)
            {
                i = Idx;
            }
            if (i < 0)
            {
                return null;
            }
            return this._lstCntrl[i];
        }

        /// <summary>
        /// ドロップリストのインデックス取得
        /// </summary>
        /// <param name="pntCurPos"></param>
        /// <returns></returns>
        private int GetDragCtrlIdx(Point pntCurPos)
        {
            int intIdx = -1;
            System.Drawing.Rectangle rc = new Rectangle();

            // Returns the first match in drop order, so when boxes overlap the earliest item wins.
            // Rectangle.Contains excludes the right and bottom edges.
            for(int i = 0; i < this._lstCntrl.Count; i++)
            { 
                rc.X = this._lstCntrl[i].DropPoint.X;
                rc.Y = this._lstCntrl[i].DropPoint.Y;
                rc.Width = this._lstCntrl[i].Width;
                rc.Height = this._lstCntrl[i].Height;
                if (rc.Contains(pntCurPos.X, pntCurPos.Y))
                {
                    intIdx = i;
                    break;
                }
            }
            return intIdx;
        }

        /// <summary>
        /// フォームのクローズイベント
        /// タイマーの破棄
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMnt_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer.Stop();
            // The timer is static, so after this it is disposed for every instance of the form.
            timer.Dispose();
        }
    }
}
