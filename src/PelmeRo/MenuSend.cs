/*
 * Provides a white menu with a header picture box and two items. The header draws Caption in the
 * ForeColor and raises NeedHide when clicked. The upper item raises SendClicked with Email, and
 * the lower item raises it with Sms. The captions and images of both items are exposed as
 * properties that read and write the items directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelmeRo
{
    public partial class MenuSend : UserControl
    {
        public delegate void SendClickedDelegate(MessageType type);
        public delegate void NeedHideDelegate();         
        /// <summary>
        /// Value passed to SendClicked to say which item was chosen.
        /// </summary>
        public enum MessageType { Sms, Email }
               
        public MenuSend()
        {
            InitializeComponent();
            pbLabel.Paint += new PaintEventHandler(pbLabel_Paint);
        }

        private void pbLabel_Paint(object sender, PaintEventArgs e)
        {
            // The caption is centered vertically, e.g. a 57-pixel header with 17-pixel text gives
            // y = 20; x is a tenth of the control width, 48 for 480.
            SizeF size = e.Graphics.MeasureString(Caption, Font);
            e.Graphics.DrawString(Caption, Font, _fontBrush, Width / 10, 
                (pbLabel.Height - size.Height) / 2);
        }        

        public string Caption
        {
            get;
            set;
        }

        private SendClickedDelegate sendClickedDelegate;
        private NeedHideDelegate needHideDelegate;
        /// <summary>
        /// Starts white regardless of ForeColor; the ForeColor setter keeps it in step afterwards.
        /// </summary>
        private SolidBrush _fontBrush = new SolidBrush(Color.White);

        public override Color ForeColor
        {
            get 
            { 
                return base.ForeColor; 
            }
            set 
            { 
                base.ForeColor = value; 
                _fontBrush.Color = value; 
            }
        }

        #region events
        public event SendClickedDelegate SendClicked
        {
            add { sendClickedDelegate += value; }
            remove { sendClickedDelegate -= value; }
        }

        public event NeedHideDelegate NeedHide
        {
            add { needHideDelegate += value; }
            remove { needHideDelegate -= value; }
        }

        /// <summary>
        /// Virtual so a subclass can give the items another meaning, as MenuLang does.
        /// </summary>
        protected virtual void menuItemSMS_Click(object sender, EventArgs e)
        {
            if (sendClickedDelegate != null)
                sendClickedDelegate(MessageType.Sms);
        }

        protected virtual void menuItemEMAIL_Click(object sender, EventArgs e)
        {
            if (sendClickedDelegate != null)
                sendClickedDelegate(MessageType.Email);
        }
        #endregion

        public string UpperItemCaption
        {
            get
            {
                // "Upper" is the EMAIL item placed at y 57, above the SMS item.
                return menuItemEMAIL.Label;
            }
            set
            {
                menuItemEMAIL.Label = value;
            }
        }

        public string LowerItemCaption
        {
            get
            {
                return menuItemSMS.Label;
            }
            set
            {
                menuItemSMS.Label = value;
            }
        }

        public Image UpperItemImage
        {
            get
            {
                return menuItemEMAIL.Image;
            }
            set
            {
                menuItemEMAIL.Image = value;
            }
        }

        public Image LowerItemImage
        {
            get
            {
                return menuItemSMS.Image;
            }
            set
            {
                menuItemSMS.Image = value;
            }
        }

        /// <summary>
        /// Clicking the header asks subscribers to hide the menu.
        /// </summary>
        private void pbLabel_Click(object sender, EventArgs e)
        {
            if (needHideDelegate != null)
                needHideDelegate();
        }
    }
}
