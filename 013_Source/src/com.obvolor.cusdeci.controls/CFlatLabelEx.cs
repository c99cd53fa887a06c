/*
 * Turns a WinForms Label into a flat, owner-drawn toggle button. OnPaint fills the background,
 * draws an optional left Image, an optional right-side BackImage and the text, then a one-pixel
 * border; it switches to the hover brush and pen while the pointer is over the control or it is
 * Pushed. The mouse overrides track a left-button press in LBDown, and a click arriving during
 * that press flips Pushed, which raises m_onPushChanged on change. The constructor turns the
 * colour fields into brushes and pens after InitializeComponent, and Dispose releases them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace com.obvolor.cusdeci.controls
{
    public class CFlatLabelEx : System.Windows.Forms.Label
    {
        /// <summary>
        /// 触发按钮弹起或者按下状态的事件
        /// </summary>
        public event OnPushChanged m_onPushChanged;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// 保存制表符
        private System.Drawing.StringFormat m_strFormat = null; 

        //标记当前按着或者弹起按钮 
        private bool m_bPushed;
        // 作平面按钮用
        private bool m_bLikeButton;
        // 按钮底背图片
        private System.Drawing.Image m_imgico = null;
        /// <summary>
        /// Normal border colour; the constructor sets it to BackColor, so by default the border
        /// blends into the background until hovered.
        /// </summary>
        private System.Drawing.Color m_colorBorder = System.Drawing.Color.Empty;
        /// <summary>
        /// Border colour while hovered or pushed; defaults to blue.
        /// </summary>
        private System.Drawing.Color m_colorBorderHover = System.Drawing.Color.Empty;
        /// <summary>
        /// Background while hovered or pushed; defaults to blue at alpha 80 so BackImage shows
        /// through.
        /// </summary>
        private System.Drawing.Color m_colorBackHover = System.Drawing.Color.Empty;
        /// <summary>
        /// Text colour used only while Pushed, not merely hovered; defaults to ForeColor as it was
        /// at construction.
        /// </summary>
        private System.Drawing.Color m_colorForeHover = System.Drawing.Color.Empty;

        //保存按钮背景色笔刷
        private System.Drawing.SolidBrush m_brBack = null;
        //保存按钮背景色笔刷
        private System.Drawing.SolidBrush m_brBackHover = null;
        //保存按钮标题色笔刷
        private System.Drawing.SolidBrush m_brFore = null;
        //保存按钮标题色笔刷
        private System.Drawing.SolidBrush m_brForeHover = null;
        //保存按钮边框色笔刷
        private System.Drawing.Pen m_penBdr = null;
        //保存按钮边框色笔刷
        private System.Drawing.Pen m_penBdrHover = null;
        //按钮是否被按下
        private bool m_bMouseDown = false;
        //标记该按钮的Pushed属性是否已经至少被设置过一次
        private bool m_bPushValueSetted = false;
        //鼠标是否在此按钮上方.
        private bool m_bMouseOver = false;
        [Category("属性"), Description("功能按钮是否被按下？")]
        protected bool LBDown
        {
            get
            {
                return m_bMouseDown;
            }

            // A change takes effect and repaints only while LikeButton is true. With LikeButton
            // false, or when the value equals the current one, the field is forced to false
            // without a repaint, so setting true twice in a row leaves it false.
            set
            {
                // 仅当作按钮用且状态改变时才更新 m_bMouseDown, 否则置为 false.
                if (this.LikeButton == true && this.m_bMouseDown != value)
                {
                    m_bMouseDown = value;
                    Invalidate();
                }
                else
                {
                    m_bMouseDown = false;
                }

            }
        }

        /// <summary>
        /// Defaults to true in the constructor; when false LBDown can never become true, so clicks
        /// neither raise Click nor toggle Pushed.
        /// </summary>
        [Category("属性"), Description("显示方式")]
        public bool LikeButton
        {
            get
            {
                return m_bLikeButton;
            }
            set
            {
                m_bLikeButton = value;
            }

        }

        [Category("属性"), Description("背景图片")]
        public Image BackImage
        {
            get
            {
                return m_imgico;
            }
            // Drawn right-aligned inside the content box, which narrows the space left for text.
            // Dispose disposes whatever image is assigned here, so do not share one image instance
            // with other controls.
            set
            {
                this.m_imgico = value;
                Invalidate();
            }
        }

        [Category("属性"), Description("边框颜色")]
        public System.Drawing.Color BorderColor
        {
            get
            {
                return m_colorBorder;
            }

            set
            {
                m_colorBorder = value;
                // The pen is rebuilt only once PrepareGraphicsObjects has created it; before that
                // the colour is just stored and picked up when the pens are first made.
                if (null != m_penBdr)
                    m_penBdr = new System.Drawing.Pen(m_colorBorder, 1.0f);
                Invalidate();
            }
        }

        [Category("属性"), Description("突出显示时的边框颜色")]
        public System.Drawing.Color BorderColor2
        {
            get
            {
                return m_colorBorderHover;
            }

            set
            {
                m_colorBorderHover = value;
                if (null != m_penBdrHover)
                    m_penBdrHover = new System.Drawing.Pen(m_colorBorderHover, 1.0f);
                Invalidate();
            }
        }

        [Category("属性"), Description("突出显示时的背景颜色")]
        public System.Drawing.Color BackColor2
        {
            get
            {
                return m_colorBackHover;
            }
            // Any colour set here is stored with alpha 80, and the getter returns that translucent
            // value, not the one assigned.
            set
            {
                // 设为透明色，以免遮住底背图片。
                m_colorBackHover = Color.FromArgb(80, value);
                if (null != m_brBackHover)
                    m_brBackHover = new SolidBrush(m_colorBackHover);
                Invalidate();
            }
        }

        [Category("属性"), Description("背景颜色")]
        public System.Drawing.Color RealBackColor2
        {
            get
            {
                return m_colorBackHover;
            }
            // Writes the same field as BackColor2 but keeps the colour's own alpha, so an opaque
            // value here hides BackImage under the hover background.
            set
            {
                m_colorBackHover = value;
                if (null != m_brBackHover)
                    m_brBackHover = new SolidBrush(m_colorBackHover);
                Invalidate();
            }
        }

        [Category("属性"), Description("突出显示时的字体颜色")]
        public System.Drawing.Color ForeColor2
        {
            get
            {
                return m_colorForeHover;
            }
            // Used for the text only while Pushed; a hover without a push keeps the normal brush.
            set
            {
                m_colorForeHover = value;
                if (null != m_brForeHover)
                {
                    m_brForeHover = new SolidBrush(m_colorForeHover);
                }
                Invalidate();
            }
        }
        
        [Category("属性"), Description("按钮是否被按下？")]
        public bool Pushed
        {
            get
            {
                return m_bPushed;
            }
            set
            {
                // m_onPushChanged fires only on a real change, but the control repaints on every
                // assignment.
                bool bChanged = (m_bPushed != value); //检查是否按下状态已经被改变
                m_bPushed = value;
                if (bChanged)
                {
                    if (this.m_onPushChanged != null)
                        this.m_onPushChanged();

                }

                Invalidate();
                if (false == m_bPushValueSetted)
                    m_bPushValueSetted = true;
            }
        }

        public CFlatLabelEx()
        {
            m_bPushed = false;
            m_bLikeButton = true;
            m_imgico = null;


            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Colours derived from BackColor and ForeColor are read after InitializeComponent has
            // run; PrepareGraphicsObjects then turns them into brushes and pens. Until that call,
            // the null checks in the colour setters skip brush creation.
            m_colorBorder = BackColor;
            m_colorBorderHover = Color.Blue;
            m_colorBackHover = Color.FromArgb(80, Color.Blue);
            m_colorForeHover = ForeColor;

            // TextAlign set in InitializeComponent raises OnTextAlignChanged while m_strFormat is
            // still null, and PrepareStringFormat returns early then. The format is therefore
            // prepared explicitly once it exists.
            m_strFormat = new System.Drawing.StringFormat();
            // 初始化 gdi+ 绘图对象
            PrepareGraphicsObjects();
            // 设置制表符格式
            PrepareStringFormat();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The brushes, pens, string format and BackImage are released only on explicit
            // disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (null != m_strFormat)
                {
                    m_strFormat.Dispose();
                }
                if (null != m_brFore)
                {
                    m_brFore.Dispose();
                }
                if (null != m_brForeHover)
                {
                    m_brForeHover.Dispose();
                }
                if (null != m_brBack)
                {
                    m_brBack.Dispose();
                }
                if (null != m_brBackHover)
                {
                    m_brBackHover.Dispose();
                }
                if (null != m_penBdr)
                {
                    m_penBdr.Dispose();
                }
                if (null != m_penBdrHover)
                {
                    m_penBdrHover.Dispose();
                }
                if (null != m_imgico)
                {
                    m_imgico.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 处理外观 

        /// <summary>
        /// Creates all six GDI+ objects from the current colours; later colour changes replace
        /// single objects through the setters and overrides.
        /// </summary>
        private void PrepareGraphicsObjects()
        {
            m_brBack = new SolidBrush(BackColor);
            m_brBackHover = new SolidBrush(BackColor2);
            m_brFore = new SolidBrush(ForeColor);
            m_brForeHover = new SolidBrush(ForeColor2);
            m_penBdr = new Pen(BorderColor, 1);
            m_penBdrHover = new Pen(BorderColor2, 1);
        }


        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 自己重绘制按钮外观
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        #endregion

        #region OVERRIDE
        // 响应控件属性改变的处理方法
        protected override void OnBackColorChanged(System.EventArgs e)
        {
            // Keeps the normal background brush in step with BackColor once it exists; the border
            // colour, copied from BackColor only in the constructor, does not follow.
            base.OnBackColorChanged(e);
            if (null != m_brBack)
            {
                m_brBack = new SolidBrush(this.BackColor);
            }
        }

        /// <summary>
        /// Same for the normal text brush; ForeColor2 keeps whatever it was set to.
        /// </summary>
        protected override void OnForeColorChanged(System.EventArgs e)
        {
            base.OnForeColorChanged(e);
            if (null != m_brFore)
            {
                m_brFore = new SolidBrush(this.ForeColor);
            }
        }

        protected override void OnTextAlignChanged(System.EventArgs e)
        {
            base.OnTextAlignChanged(e);
            PrepareStringFormat();
        }
        #endregion

        #region OVERRIDE MOUSE

        protected override void OnClick(System.EventArgs e)
        {
            // Click is raised and Pushed flipped only while a left press begun on this control is
            // still active.
            if (true == LBDown)
            {
                base.OnClick(e);
                Pushed = !Pushed;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            m_bMouseOver = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Clearing the press on leave means a button released outside the control does not
            // count as a click.
            LBDown = false;
            m_bMouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Right and middle buttons neither start a press nor reach base.OnMouseDown.
            if (e.Button == MouseButtons.Left)
            {
                LBDown = true;
                base.OnMouseDown(e);
            }
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                LBDown = false;
                base.OnMouseUp(e);
            }
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            if (m_bMouseDown)
            {
                // Dragging out while held cancels the press, so coming back and releasing does not
                // toggle Pushed.
                if (!base.ClientRectangle.Contains(e.X, e.Y))
                {
                    LBDown = false;
                }
            }
            base.OnMouseMove(e);
        }

        #endregion

        #region OVERRIDE PAINT

        protected override void OnPaint(PaintEventArgs e)
        {
            //绘制背景
            if (this.Pushed || m_bMouseOver)   // draw hover background.
                e.Graphics.FillRectangle(m_brBackHover, this.ClientRectangle);
            else
                e.Graphics.FillRectangle(m_brBack, this.ClientRectangle);

            // For a 100x24 client area the content box is X 2, Y 1, 98 wide and 20 high; DrawCell
            // shrinks it by one more pixel on each side.
            Rectangle rtText = this.ClientRectangle;
            rtText.X += 2;
            rtText.Y += 1;
            rtText.Width -= 2;
            rtText.Height -= 4;
            // 绘制内容
            DrawCell(e.Graphics, rtText, base.Image, this.Text, m_imgico);

            // Width and height minus one keep the right and bottom edges of the one-pixel border
            // inside the client area.
            Rectangle rtBdr = ClientRectangle;
            rtBdr.Width -= 1;
            rtBdr.Height -= 1;
            if (this.Pushed || m_bMouseOver)
                e.Graphics.DrawRectangle(m_penBdrHover, rtBdr);
            else
                e.Graphics.DrawRectangle(m_penBdr, rtBdr);
        }

        /// <summary>
        /// ico is the base Label Image, drawn at the left; ico2 is BackImage, drawn at the right.
        /// The right image is placed first, then the left, and the text gets what remains.
        /// </summary>
        private void DrawCell(Graphics gc,
                 Rectangle rect,
                 Image ico,
                 string strText,
                 Image ico2)
        {

            Rectangle rtText = rect;
            rtText.X += 1;
            rtText.Y += 1;
            rtText.Width -= 2;
            rtText.Height -= 2;

            if (null != ico2)
            {
                // Vertically centred: with an 18-pixel-high box and a 16-pixel image the top sits
                // 1 pixel down.
                Rectangle icoBnd2 = new Rectangle(rtText.Right - ico2.Width,
                            rtText.Top + (rtText.Height - ico2.Height) / 2,
                            ico2.Width, ico2.Height);

                if (this.Enabled)
                    gc.DrawImage(ico2, icoBnd2);
                else
                    ControlPaint.DrawImageDisabled(gc, ico2, icoBnd2.X, icoBnd2.Y,
                           System.Drawing.Color.Transparent);
                rtText.Width -= ico2.Width;
            }

            if (null != ico)
            {

                // 绘制 ICO 图标 
                Rectangle icoBnd = new Rectangle(rtText.Left,
                            rtText.Top + (rtText.Height - ico.Height) / 2,
                            ico.Width, ico.Height);

                if (true == this.Enabled)
                    gc.DrawImage(ico, icoBnd);
                else
                    ControlPaint.DrawImageDisabled(gc, ico, icoBnd.X, icoBnd.Y,
                           System.Drawing.Color.Transparent);
                rtText.X += ico.Width;
                rtText.Width -= ico.Width;
            }


            // 绘制字符串 
            if (!(strText == "" || null == strText))
            {

                // The text row is centred on Font.Height: a 16-high box and a 12-pixel font move
                // it down 2 and make it 13 high.
                rtText.Y += (rtText.Height - this.Font.Height) / 2;
                rtText.Height = (this.Font.Height) + 1;
                rtText.X += 1;
                rtText.Width -= 2;

                // 绘制文本 
                RectangleF rtf = new RectangleF(rtText.X, rtText.Y, rtText.Width,
                        rtText.Height);

                // A disabled control draws its text through ControlPaint with the system Control
                // colour, ignoring both text brushes.
                if (this.Enabled == true)
                {
                    if (true == m_bPushed)
                    {
                        gc.DrawString(strText, this.Font,
                                m_brForeHover, rtf, m_strFormat);
                    }
                    else
                    {
                        gc.DrawString(strText, this.Font,
                                m_brFore, rtf, m_strFormat);
                    }
                }
                else
                {
                    ControlPaint.DrawStringDisabled(gc, strText, this.Font,
                                    System.Drawing.SystemColors.Control, rtf, m_strFormat);
                }

            }
        }
        #endregion

        #region 处理文字分布位置

        // 设置文本排列格式
        private void PrepareStringFormat()
        {
            // Only the three Middle alignments change the horizontal Alignment; any other
            // TextAlign keeps the previous setting. Vertical centring and ellipsis trimming always
            // apply.
            if (null == m_strFormat)
            {
                return;
            }

            if (System.Drawing.ContentAlignment.MiddleLeft == this.TextAlign)
            {
                // 左对齐
                m_strFormat.Alignment = System.Drawing.StringAlignment.Near;
            }
            else if (System.Drawing.ContentAlignment.MiddleCenter == this.TextAlign)
            {
                m_strFormat.Alignment = System.Drawing.StringAlignment.Center;
            }
            else if (System.Drawing.ContentAlignment.MiddleRight == this.TextAlign)
            {
                // 右对齐
                m_strFormat.Alignment = System.Drawing.StringAlignment.Far;
            }

            // 垂直对齐方式
            m_strFormat.LineAlignment = System.Drawing.StringAlignment.Center;

            // 超出部分显示省略号
            m_strFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
        }

        #endregion
    }
}
