/*
 * Reuses the two-item send menu as a language picker: the upper item raises LangClick with Russian
 * and the lower with English, in place of SendClicked. Its own layout step runs after the base one
 * and moves and resizes the items.
 */
using System;

namespace PelmeRo
{
    class MenuLang:MenuSend
    {
        public delegate void LangClickDelegate(CurrentLanguage.Language lang);

        public MenuLang()
        {
            InitializeComponent();
        }

        private LangClickDelegate langClickDelegate;

        public event LangClickDelegate LangClick
        {
            add { langClickDelegate += value; }
            remove { langClickDelegate -= value; }
        }

        /// <summary>
        /// Overriding the base handler means SendClicked is not raised for this item.
        /// </summary>
        protected override void menuItemEMAIL_Click(object sender, EventArgs e)
        {
            if (langClickDelegate != null)
                langClickDelegate(CurrentLanguage.Language.Russian);
        }

        protected override void menuItemSMS_Click(object sender, EventArgs e)
        {
            if (langClickDelegate != null)
                langClickDelegate(CurrentLanguage.Language.English);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // pbLabel
            // 
            this.pbLabel.BackColor = System.Drawing.Color.White;
            this.pbLabel.Size = new System.Drawing.Size(921, 57);
            // 
            // menuItemEMAIL
            // 
            this.menuItemEMAIL.Font = new System.Drawing.Font("Georgia", 11F, System.Drawing.FontStyle.Regular);
            this.menuItemEMAIL.Location = new System.Drawing.Point(0, 56);
            this.menuItemEMAIL.Size = new System.Drawing.Size(480, 80);
            // 
            // menuItemSMS
            // 
            this.menuItemSMS.Font = new System.Drawing.Font("Georgia", 11F, System.Drawing.FontStyle.Regular);
            this.menuItemSMS.Location = new System.Drawing.Point(0, 140);
            this.menuItemSMS.Size = new System.Drawing.Size(480, 80);
            // 
            // MenuLang
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "MenuLang";
            this.Size = new System.Drawing.Size(480, 224);
            this.ResumeLayout(false);

        }
    }
}
