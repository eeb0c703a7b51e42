/*
 * Main form: shows a quote in TextPole and has three buttons. Settings opens the language menu,
 * refresh fetches a new quote, and send opens the send menu. Opening either menu dims the form and
 * text background. Picking an item, the menu's NeedHide event, or a click on the form or text
 * hides it and restores white. A language change recaptions both menus, but the quote on screen is
 * left as it is.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelmeRo
{
    public class frmMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextPole textPole1;
        private MenuSend menuSend1;
        private MenuLang menuLang;
        private FButton bSettings;
        private FButton bRefresh;
        private FButton bSend;
        private System.Windows.Forms.TextBox tbClipboard;
        /// <summary>
        /// Backdrop shared by the form and TextPole while a menu is open.
        /// </summary>
        Color _dimColor = Color.FromArgb(0x54, 0x54, 0x54);

        public frmMain()
        {
            InitializeComponent();
            // This must follow InitializeComponent because it writes to the menus created there;
            // it replaces their designer captions.
            UpdLanguage();
            // If the language matches neither case, TextPole keeps its built-in default quote.
            switch (CurrentLanguage.CurrentLang)
            {
                case CurrentLanguage.Language.Russian:
                    textPole1.Quote = new ForisLib.Quote("Здесь мы собираем самые вдохновляющие высказывания человечества.", 
                        0, "forismatic.com и Петров А.");
                    break;

                case CurrentLanguage.Language.English:
                    textPole1.Quote = new ForisLib.Quote("Here we collect the most inspiring expressions of mankind.", 
                        0, "forismatic.com  & Petrov A.");
                    break;
            }
            menuSend1.SendClicked += new PelmeRo.MenuSend.SendClickedDelegate(menuSend1_SendClicked);
            menuSend1.NeedHide += new PelmeRo.MenuSend.NeedHideDelegate(menuSend1_NeedHide);
            menuLang.LangClick += new PelmeRo.MenuLang.LangClickDelegate(menuLang_LangClick);
            menuLang.NeedHide += new PelmeRo.MenuSend.NeedHideDelegate(menuLang_NeedHide);
            Click += new EventHandler(frmMain_Click);
            // Clicks on a child control do not raise the form's Click, so the text area is
            // subscribed separately to let taps on it close menus too.
            textPole1.Click += new EventHandler(frmMain_Click);
        }

        private void frmMain_Click(object sender, EventArgs e)
        {
            if (menuSend1.Visible) 
                {menuSend1_NeedHide(); }
            if (menuLang.Visible )
                { menuLang_NeedHide(); }
        }

        void UpdLanguage() 
        {
            menuLang.Caption = CurrentLanguage.LangMenuCaption;
            menuLang.UpperItemCaption = CurrentLanguage.LangUpperItemCaption ;
            menuLang.LowerItemCaption = CurrentLanguage.LangLowerItemCaption ;
            menuSend1.Caption = CurrentLanguage.SendMenuCaption;
            menuSend1.UpperItemCaption = CurrentLanguage.SendUpperItemCaption;
            menuSend1.LowerItemCaption = CurrentLanguage.SendLowerItemCaption;

        }
        private void bRefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The fetch runs on the UI thread; the wait cursor shows while the form is blocked.
            ForisLib.Quote quote = ForisLib.Foris.GetQuote();
            Cursor.Current = Cursors.Default;
            System.Threading.Thread.Sleep(20);
            textPole1.Quote = quote;
            
        }

        void Dim() 
        {
            BackColor = _dimColor;
            textPole1.BackColor  = _dimColor;;
        }
        void Undim() 
        {
            BackColor = Color.White ;
            textPole1.BackColor = Color.White;
        }
        private void bSend_Click(object sender, EventArgs e)
        {
            Dim();
            menuSend1.Visible = true;
        }

        private void menuSend1_SendClicked(PelmeRo.MenuSend.MessageType type)
        {
            switch (type)
            {
                case MenuSend.MessageType.Sms:
                    // The SMS path passes the whole Quote object. The other path joins text and
                    // author with a space into the off-screen text box and hands that box to
                    // SendVia.Clipboard.
                    SendVia.SMS (textPole1.Quote);
                    menuSend1_NeedHide();
                    break;
                case MenuSend.MessageType.Email:
                    tbClipboard.Text = textPole1.Quote.Text + " " + textPole1.Quote.Author;
                    SendVia.Clipboard(tbClipboard);
                    menuSend1_NeedHide();
                    break;
            }
        }

        private void menuSend1_NeedHide()
        {
            menuSend1.Visible = false;
            Undim();
        }

        private void bSettings_Click(object sender, EventArgs e)
        {
            menuLang.Visible = true; 
            Dim();
        }

        private void menuLang_LangClick(CurrentLanguage.Language lang)
        {
            // Order matters: the language is set first, so UpdLanguage reads captions for the new
            // choice before the menu closes.
            CurrentLanguage.CurrentLang = lang;
            UpdLanguage();
            menuLang_NeedHide();
        }

        private void menuLang_NeedHide()
        {
            menuLang.Visible = false;
            Undim();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both menus sit at the same bottom-anchored spot and start hidden. Controls added earlier
        /// are in front, so the menus cover the buttons and text when shown. The zero-size
        /// tbClipboard is never visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tbClipboard = new System.Windows.Forms.TextBox();
            this.menuSend1 = new PelmeRo.MenuSend();
            this.menuLang = new PelmeRo.MenuLang();
            this.bSend = new PelmeRo.FButton();
            this.bRefresh = new PelmeRo.FButton();
            this.bSettings = new PelmeRo.FButton();
            this.textPole1 = new PelmeRo.TextPole();
            this.SuspendLayout();
            // 
            // tbClipboard
            // 
            this.tbClipboard.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tbClipboard.ForeColor = System.Drawing.Color.White;
            this.tbClipboard.Location = new System.Drawing.Point(-1, -1);
            this.tbClipboard.Multiline = true;
            this.tbClipboard.Name = "tbClipboard";
            this.tbClipboard.Size = new System.Drawing.Size(0, 0);
            this.tbClipboard.TabIndex = 1414;
            this.tbClipboard.TabStop = false;
            // 
            // menuSend1
            // 
            this.menuSend1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.menuSend1.BackColor = System.Drawing.Color.White;
            this.menuSend1.Caption = "Отправить цитату";
            this.menuSend1.Font = new System.Drawing.Font("Georgia", 11F, System.Drawing.FontStyle.Regular);
            this.menuSend1.ForeColor = System.Drawing.Color.White;
            this.menuSend1.Location = new System.Drawing.Point(0, 364);
            this.menuSend1.LowerItemCaption = "SMS";
            this.menuSend1.LowerItemImage = ((System.Drawing.Image)(resources.GetObject("menuSend1.LowerItemImage")));
            this.menuSend1.Name = "menuSend1";
            this.menuSend1.Size = new System.Drawing.Size(480, 224);
            this.menuSend1.TabIndex = 9;
            this.menuSend1.UpperItemCaption = "Copy to clipboard";
            this.menuSend1.UpperItemImage = ((System.Drawing.Image)(resources.GetObject("menuSend1.UpperItemImage")));
            this.menuSend1.Visible = false;
            // 
            // menuLang
            // 
            this.menuLang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.menuLang.BackColor = System.Drawing.Color.White;
            this.menuLang.Caption = "Выбор языка";
            this.menuLang.Font = new System.Drawing.Font("Georgia", 11F, System.Drawing.FontStyle.Regular);
            this.menuLang.ForeColor = System.Drawing.Color.White;
            this.menuLang.Location = new System.Drawing.Point(0, 364);
            this.menuLang.LowerItemCaption = "English";
            this.menuLang.LowerItemImage = ((System.Drawing.Image)(resources.GetObject("menuLang.LowerItemImage")));
            this.menuLang.Name = "menuLang";
            this.menuLang.Size = new System.Drawing.Size(480, 224);
            this.menuLang.TabIndex = 10;
            this.menuLang.UpperItemCaption = "Русский";
            this.menuLang.UpperItemImage = ((System.Drawing.Image)(resources.GetObject("menuLang.UpperItemImage")));
            this.menuLang.Visible = false;
            // 
            // bSend
            // 
            this.bSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSend.BackColor = System.Drawing.Color.White;
            this.bSend.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bSend.Font = new System.Drawing.Font("Georgia", 8F, System.Drawing.FontStyle.Regular);
            this.bSend.ForeColor = System.Drawing.Color.White;
            this.bSend.Image = ((System.Drawing.Image)(resources.GetObject("bSend.Image")));
            this.bSend.ImageLoRes = ((System.Drawing.Image)(resources.GetObject("bSend.ImageLoRes")));
            this.bSend.ImagePressed = ((System.Drawing.Image)(resources.GetObject("bSend.ImagePressed")));
            this.bSend.ImagePressedLoRes = ((System.Drawing.Image)(resources.GetObject("bSend.ImagePressedLoRes")));
            this.bSend.Location = new System.Drawing.Point(105, 489);
            this.bSend.Name = "bSend";
            this.bSend.Size = new System.Drawing.Size(72, 72);
            this.bSend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bSend.TabIndex = 13;
            this.bSend.Click += new System.EventHandler(this.bSend_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bRefresh.BackColor = System.Drawing.Color.White;
            this.bRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bRefresh.Font = new System.Drawing.Font("Georgia", 8F, System.Drawing.FontStyle.Regular);
            this.bRefresh.ForeColor = System.Drawing.Color.White;
            this.bRefresh.Image = ((System.Drawing.Image)(resources.GetObject("bRefresh.Image")));
            this.bRefresh.ImageLoRes = ((System.Drawing.Image)(resources.GetObject("bRefresh.ImageLoRes")));
            this.bRefresh.ImagePressed = ((System.Drawing.Image)(resources.GetObject("bRefresh.ImagePressed")));
            this.bRefresh.ImagePressedLoRes = ((System.Drawing.Image)(resources.GetObject("bRefresh.ImagePressedLoRes")));
            this.bRefresh.Location = new System.Drawing.Point(181, 489);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(72, 72);
            this.bRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bRefresh.TabIndex = 12;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // bSettings
            // 
            this.bSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSettings.BackColor = System.Drawing.Color.White;
            this.bSettings.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bSettings.Font = new System.Drawing.Font("Georgia", 8F, System.Drawing.FontStyle.Regular);
            this.bSettings.ForeColor = System.Drawing.Color.White;
            this.bSettings.Image = ((System.Drawing.Image)(resources.GetObject("bSettings.Image")));
            this.bSettings.ImageLoRes = ((System.Drawing.Image)(resources.GetObject("bSettings.ImageLoRes")));
            this.bSettings.ImagePressed = ((System.Drawing.Image)(resources.GetObject("bSettings.ImagePressed")));
            this.bSettings.ImagePressedLoRes = ((System.Drawing.Image)(resources.GetObject("bSettings.ImagePressedLoRes")));
            this.bSettings.Location = new System.Drawing.Point(29, 489);
            this.bSettings.Name = "bSettings";
            this.bSettings.Size = new System.Drawing.Size(72, 72);
            this.bSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bSettings.TabIndex = 11;
            this.bSettings.Click += new System.EventHandler(this.bSettings_Click);
            // 
            // textPole1
            // 
            this.textPole1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textPole1.AuthorColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.textPole1.BackColor = System.Drawing.Color.White;
            this.textPole1.Font = new System.Drawing.Font("Georgia", 10F, System.Drawing.FontStyle.Regular);
            this.textPole1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textPole1.Location = new System.Drawing.Point(42, 3);
            this.textPole1.Name = "textPole1";
            this.textPole1.Size = new System.Drawing.Size(396, 480);
            this.textPole1.TabIndex = 8;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 588);
            this.Controls.Add(this.tbClipboard);
            this.Controls.Add(this.menuSend1);
            this.Controls.Add(this.menuLang);
            this.Controls.Add(this.bSend);
            this.Controls.Add(this.bRefresh);
            this.Controls.Add(this.bSettings);
            this.Controls.Add(this.textPole1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 52);
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Text = "Forismatic";
            this.ResumeLayout(false);
        }
    }
}
