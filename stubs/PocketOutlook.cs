// Stand-in for the device's contacts and messaging (Microsoft.WindowsMobile.PocketOutlook and
// Microsoft.WindowsMobile.Forms): only the members that SendVia calls. The contacts are read from
// contacts.txt beside this assembly, one a line: first name;mobile number;email. The outbox is
// standard output, one line a message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class Contact
    {
        public string FirstName { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string Email1Address { get; set; }

        public override string ToString()
        {
            return FirstName;
        }
    }

    public class Recipient
    {
        public Recipient(string address) : this("", address) { }

        public Recipient(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; private set; }
        public string Address { get; private set; }

        public override string ToString()
        {
            return Name.Length > 0 ? Name + " <" + Address + ">" : Address;
        }
    }

    public class SmsMessage
    {
        public SmsMessage()
        {
            To = new List<Recipient>();
        }

        public List<Recipient> To { get; private set; }
        public string Body { get; set; }

        public void Send()
        {
            Console.WriteLine("SMS to " + string.Join(", ", To) + ": " + Body);
        }
    }

    public class EmailMessage
    {
        public EmailMessage()
        {
            To = new List<Recipient>();
        }

        public List<Recipient> To { get; private set; }
        public string Subject { get; set; }
        public string BodyText { get; set; }

        /// <summary>
        /// The account argument is only printed here, whereas on the device
        /// EmailMessage.Send(account) sends the message through the messaging account of that name.
        /// </summary>
        public void Send(string account)
        {
            Console.WriteLine("Email from " + account + " to " + string.Join(", ", To) +
                ", subject " + Subject + ": " + BodyText);
        }
    }
}

namespace Microsoft.WindowsMobile.Forms
{
    /// <summary>
    /// A modal list of the contacts with OK and Cancel.
    /// </summary>
    public class ChooseContactDialog : Form
    {
        private ListBox list = new ListBox();

        public ChooseContactDialog()
        {
            Text = "Contacts";
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Dock = DockStyle.Bottom;
            list.Dock = DockStyle.Fill;
            Controls.Add(list);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            string file = Path.Combine(Path.GetDirectoryName(typeof(Contact).Assembly.Location), "contacts.txt");
            foreach (string line in File.ReadAllLines(file))
            {
                string[] fields = line.Split(';');
                if (fields.Length == 3)
                {
                    Contact contact = new Contact();
                    contact.FirstName = fields[0];
                    contact.MobileTelephoneNumber = fields[1];
                    contact.Email1Address = fields[2];
                    list.Items.Add(contact);
                }
            }
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
        }

        /// <summary>
        /// Stored but never read here, so the list offers whole contacts either way, whereas on the
        /// device setting it keeps the user from picking a single number or address in place of the
        /// contact.
        /// </summary>
        public bool ChooseContactOnly { get; set; }

        public Contact SelectedContact
        {
            get { return (Contact)list.SelectedItem; }
        }
    }
}
