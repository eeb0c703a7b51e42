/*
 * Shares a Quote by SMS or e-mail with a contact picked from the device's contact list, or copies
 * a TextBox's text through the clipboard helper.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Forms;
using ForisLib;

namespace PelmeRo
{
    public static class SendVia
    {
        public static void SMS(Quote q)
        {
            try
            {
                ChooseContactDialog dialog = new ChooseContactDialog();
                // Makes the user pick a whole contact rather than one of its properties.
                dialog.ChooseContactOnly = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Contact person = dialog.SelectedContact;
                    // A contact with no mobile number is skipped silently: no message is sent and
                    // nothing is shown.
                    if (person.MobileTelephoneNumber.Length > 0)
                    {
                        SmsMessage message = new SmsMessage();
                        message.To.Add(new Recipient(person.MobileTelephoneNumber));
                        // The quote text and the author are joined by a single space.
                        message.Body = q.Text + " " + q.Author;
                        message.Send();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure from the picker or from sending, including on devices without SMS
                // support, ends here as a message box.
                MessageBox.Show(
                        "Error! Probably your device can`t send SMS. Ошибка! Возможно Ваше устройство не умеет отправлять смс. " + ex.Message, "",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        public static void Email(Quote q)
        {
            ChooseContactDialog dialog = new ChooseContactDialog();
            dialog.ChooseContactOnly = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (dialog.SelectedContact.Email1Address.Length > 0)
                {
                    EmailMessage email = new EmailMessage();
                    email.To.Add(new Recipient(dialog.SelectedContact.FirstName, dialog.SelectedContact.Email1Address));
                    email.Subject = "Forismatic";
                    email.BodyText = q.Text + " " + q.Author;
                    // Sends the message through the account whose name is passed here.
                    email.Send("ya.ru");
                }
            }

        }

        public static void Clipboard(TextBox tb)
        {
            // Fully qualified because inside SendVia this method's own name hides the Clipboard
            // class.
            PelmeRo.Clipboard.Copy(tb);
        }


    }
}
