/*
 * Builds an image button from a user control filled by a docked picture box: the box shows Image
 * normally and ImagePressed while the mouse is down, and forwards its clicks as the control's own
 * Click. At 96 DPI or less the control uses the LoRes image pair instead. On the first paint it
 * checks whether ImageLoRes is set. If it is not, the control falls back to the normal pair for
 * good. DialogResult and NotifyDefault only store values for callers to read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelmeRo
{
    public class FButton : UserControl
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pb;
        private bool isDefault = false;
        private DialogResult dialogResult = DialogResult.None;
        private Image _imgPressed, _image;
        /// <summary>
        /// True when the control was created at low DPI; picks the LoRes image pair in the mouse
        /// handlers and is cleared on first paint if ImageLoRes is null.
        /// </summary>
        private bool _loResolution;
        private Image _imgPressedLoRes, _imageLoRes;

        public FButton()
            : base()
        {
            InitializeComponent();

            // With AutoScaleMode.Dpi this reports the current screen DPI, e.g. 96 selects low
            // resolution and 192 does not.
            if (this.CurrentAutoScaleDimensions.Height <= 96)
                _loResolution = true;

            this.MouseDown += new MouseEventHandler(FButton_MouseDown);
            this.MouseUp += new MouseEventHandler(FButton_MouseUp);
            this.pb.MouseDown += new MouseEventHandler(FButton_MouseDown);
            this.pb.MouseUp += new MouseEventHandler(FButton_MouseUp);
            this.pb.Paint += new PaintEventHandler(pb_Paint);
        }

        /// <summary>
        /// Runs only once, because it unsubscribes itself; it puts the low-resolution image in
        /// place, or drops low-resolution mode when none was supplied.
        /// </summary>
        private void pb_Paint(object sender, PaintEventArgs e)
        {
            if (_loResolution)
            {
                if (ImageLoRes != null)
                    this.pb.Image = ImageLoRes;
                else
                    _loResolution = false;

            }
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in the constructor.
            this.pb.Paint -= new PaintEventHandler(pb_Paint);
        }

        public void NotifyDefault(bool value)
        {
            if (isDefault != value)
            {
                isDefault = value;
            }
        }

        public void PerformClick()
        {
            // Raises Click only while the control is enabled; a disabled button ignores the call.
            if (Enabled)
                OnClick(EventArgs.Empty);
        }

        public DialogResult DialogResult
        {
            get { return this.dialogResult; }
            set
            {
                // An undefined value such as (DialogResult)42 is ignored and the previous value
                // stays.
                if (Enum.IsDefined(typeof(DialogResult), value))
                    dialogResult = value;
            }
        }

        public Image ImagePressed
        {
            get { return this._imgPressed; }
            // Only stored; the picture box shows it on mouse down.
            set { _imgPressed = value; }
        }

        public PictureBoxSizeMode SizeMode
        {
            get { return this.pb.SizeMode; }
            set { this.pb.SizeMode = value; }
        }

        public Image Image
        {
            get { return this._image; }
            // Also shown at once, unlike the pressed and LoRes images.
            set { this._image = value; this.pb.Image = value; }
        }
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                // The picture box covers the whole control, so it must share the color or the
                // designer's black stays visible.
                this.pb.BackColor = value;
            }
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        private void FButton_MouseDown(object sender, MouseEventArgs e)
        {
            // With the picture box hidden, no image swap happens.
            if (pb.Visible)
            {
                if (_loResolution)
                    this.pb.Image = ImagePressedLoRes;
                else
                    this.pb.Image = ImagePressed;

                // Repaints synchronously so the pressed image appears before the button is
                // released.
                this.Refresh();
            }
        }

        private void FButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (pb.Visible)
            {
                if (_loResolution)
                    this.pb.Image = ImageLoRes;
                else
                    this.pb.Image = Image;
                this.Refresh();
            }
        }

        private void pb_Click(object sender, EventArgs e)
        {
            // Clicks land on the picture box that covers the control; forwarding them makes the
            // FButton raise its own Click.
            base.OnClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        public Image ImagePressedLoRes
        {
            get { return _imgPressedLoRes; }
            set { _imgPressedLoRes = value; }
        }
        public Image ImageLoRes
        {
            get { return _imageLoRes; }
            set { _imageLoRes = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pb = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pb
            // 
            this.pb.BackColor = System.Drawing.Color.Black;
            this.pb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb.Location = new System.Drawing.Point(0, 0);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(72, 72);
            this.pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb.Click += new System.EventHandler(this.pb_Click);
            // 
            // FButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pb);
            this.Font = new System.Drawing.Font("Georgia", 8F, System.Drawing.FontStyle.Regular);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FButton";
            this.Size = new System.Drawing.Size(72, 72);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FButton_MouseUp);
            this.ResumeLayout(false);
        }

    }
}
