/*
 * Composite menu entry: an 80-pixel picture on the left and a bold label to its right. The
 * property overrides forward colour, font and text to those children so the item is styled as a
 * single control. Clicks on the picture are raised again as the item's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelmeRo
{
    public class MenuItem : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;

        public MenuItem()
        {
            InitializeComponent();
        }

        #region get/set

        public Image Image 
        {
            get { return pictureBox1.Image; }
            set { pictureBox1.Image = value; }
        }

        /// <summary>
        /// The colour is pushed to both children so that neither shows a different background from
        /// the item.
        /// </summary>
        public override Color BackColor 
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                label1.BackColor = value;
                pictureBox1.BackColor = value;
            }
        }

        /// <summary>
        /// Only the label receives the text colour; the picture box shows an image.
        /// </summary>
        public override Color ForeColor 
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                label1.ForeColor = value;
            }
        }

        /// <summary>
        /// The font lives on the label alone, so get returns the label's font rather than the base
        /// control's.
        /// </summary>
        public override Font Font
        {
            get { return label1.Font; }
            set { label1.Font = value; }
        }

        public string Label
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        #endregion

        /// <summary>
        /// Raising the item's Click lets owners that subscribe to MenuItem.Click react to taps on
        /// the image.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// Очищает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Georgia", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(86, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(389, 37);
            this.label1.Text = "label1";
            // 
            // MenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Georgia", 11F, System.Drawing.FontStyle.Bold);
            this.Name = "MenuItem";
            this.Size = new System.Drawing.Size(478, 80);
            this.ResumeLayout(false);
        }
    }
}
