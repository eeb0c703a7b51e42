namespace PelmeRo
{
    partial class MenuSend
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuSend));
            this.pbLabel = new System.Windows.Forms.PictureBox();
            this.menuLine = new System.Windows.Forms.Panel();
            this.menuItemEMAIL = new PelmeRo.MenuItem();
            this.menuItemSMS = new PelmeRo.MenuItem();
            this.SuspendLayout();
            // 
            // pbLabel
            // 
            this.pbLabel.Image = ((System.Drawing.Image)(resources.GetObject("pbLabel.Image")));
            this.pbLabel.Location = new System.Drawing.Point(0, 0);
            this.pbLabel.Name = "pbLabel";
            this.pbLabel.Size = new System.Drawing.Size(921, 57);
            this.pbLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLabel.Click += new System.EventHandler(this.pbLabel_Click);
            // 
            // menuLine
            // 
            this.menuLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.menuLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.menuLine.Location = new System.Drawing.Point(0, 139);
            this.menuLine.Name = "menuLine";
            this.menuLine.Size = new System.Drawing.Size(480, 2);
            // 
            // menuItemEMAIL
            // 
            this.menuItemEMAIL.BackColor = System.Drawing.Color.White;
            this.menuItemEMAIL.Font = new System.Drawing.Font("Georgia", 11F, System.Drawing.FontStyle.Regular);
            this.menuItemEMAIL.Label = "Отправить резюме по Email";
            this.menuItemEMAIL.Location = new System.Drawing.Point(0, 57);
            this.menuItemEMAIL.Name = "menuItemEMAIL";
            this.menuItemEMAIL.Size = new System.Drawing.Size(480, 80);
            this.menuItemEMAIL.TabIndex = 4;
            this.menuItemEMAIL.Click += new System.EventHandler(this.menuItemEMAIL_Click);
            // 
            // menuItemSMS
            // 
            this.menuItemSMS.BackColor = System.Drawing.Color.White;
            this.menuItemSMS.Font = new System.Drawing.Font("Georgia", 11F, System.Drawing.FontStyle.Regular);
            this.menuItemSMS.Label = "Отправить резюме по SMS";
            this.menuItemSMS.Location = new System.Drawing.Point(0, 141);
            this.menuItemSMS.Name = "menuItemSMS";
            this.menuItemSMS.Size = new System.Drawing.Size(480, 80);
            this.menuItemSMS.TabIndex = 2;
            this.menuItemSMS.Click += new System.EventHandler(this.menuItemSMS_Click);
            // 
            // MenuSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.menuLine);
            this.Controls.Add(this.pbLabel);
            this.Controls.Add(this.menuItemEMAIL);
            this.Controls.Add(this.menuItemSMS);
            this.Name = "MenuSend";
            this.Size = new System.Drawing.Size(480, 224);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel menuLine;
        protected System.Windows.Forms.PictureBox pbLabel;
        protected MenuItem menuItemEMAIL;
        protected MenuItem menuItemSMS;
    }
}
