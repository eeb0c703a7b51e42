/*
 * Checks the clipboard copy and the SMS and email paths that go through the contact dialog. The
 * console is redirected into outbox for each test, so the lines the messages print can be
 * compared, and Dispose puts the original writer back. Contact dialogs are answered from a timer
 * by the Choose helper while the send action runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Forms;
using Xunit;

namespace PelmeRo.Tests
{
    public class SendTests : Ui
    {
        readonly TextWriter console = Console.Out;
        readonly StringWriter outbox = new StringWriter();
        readonly ForisLib.Quote quote;

        public SendTests()
        {
            Console.SetOut(outbox);
            // The quote shown at startup; the expected texts below join its text and author with a
            // space.
            quote = Part<TextPole>(form, "textPole1").Quote;
        }

        public override void Dispose()
        {
            Console.SetOut(console);
            base.Dispose();
        }

        /// <summary>
        /// Chooses the named contact in the contact dialog, or cancels it when name is null.
        /// </summary>
        static Action<Form> Choose(string name)
        {
            return dialog =>
            {
                ListBox list = dialog.Controls.OfType<ListBox>().Single();
                // A name missing from the list makes FindStringExact return -1, which clears the
                // selection while the result still becomes OK.
                list.SelectedIndex = name == null ? -1 : list.FindStringExact(name);
                // Setting DialogResult on a modal form ends its ShowDialog call with that result.
                dialog.DialogResult = name == null ? DialogResult.Cancel : DialogResult.OK;
            };
        }

        void Sms()
        {
            Tap(Part<FButton>(form, "bSend"));
            Tap(Part<MenuItem>(Part<MenuSend>(form, "menuSend1"), "menuItemSMS"));
        }

        [Fact]
        public void CopyPutsTheQuoteAndAuthorOnTheClipboard()
        {
            // A marker value, so the loop below can tell when the copy has reached the clipboard.
            System.Windows.Forms.Clipboard.SetText("-");
            Cursor.Position = form.PointToScreen(new Point(100, 100));
            Tap(Part<FButton>(form, "bSend"));
            // In the send menu, menuItemEMAIL is the copy item; the loop then waits up to about
            // five seconds for the clipboard to change.
            Tap(Part<MenuItem>(Part<MenuSend>(form, "menuSend1"), "menuItemEMAIL"));
            for (int i = 0; i < 50 && System.Windows.Forms.Clipboard.GetText() == "-"; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            Assert.Equal(quote.Text + " " + quote.Author, System.Windows.Forms.Clipboard.GetText());
            Assert.False(Part<MenuSend>(form, "menuSend1").Visible);
        }

        [Fact]
        public void SmsGoesToTheChosenContactsMobileNumber()
        {
            var shown = Answering(Choose("Boris"), Sms);

            // Exactly one modal form, the contact dialog, is expected, and one SMS line must go to
            // the chosen contact's mobile number.
            Assert.IsType<ChooseContactDialog>(Assert.Single(shown));
            Assert.Equal("SMS to +79007654321: " + quote.Text + " " + quote.Author + Environment.NewLine, outbox.ToString());
        }

        [Fact]
        public void NoSmsWithoutANumberOrAfterCancel()
        {
            // The first round picks a contact expected to have no number, and the second cancels;
            // each opens one dialog and neither may print a message.
            var shown = Answering(Choose("Vera"), Sms).Concat(Answering(Choose(null), Sms));

            Assert.Equal(2, shown.Count());
            Assert.Equal("", outbox.ToString());
        }

        [Fact]
        public void SmsFailureIsShownNotThrown()
        {
            // An empty name, unlike null, still answers the contact dialog with OK; the failure
            // that follows must appear as a second modal form, which is closed, and nothing may be
            // printed.
            var shown = Answering(dialog => { if (dialog is ChooseContactDialog) Choose("")(dialog); else dialog.Close(); }, Sms);

            Assert.Equal(2, shown.Count);
            Assert.Equal("", outbox.ToString());
        }

        [Fact]
        public void EmailGoesToTheChosenContactsAddress()
        {
            // Email is sent by calling SendVia directly rather than through the menu; the expected
            // line fixes the account, recipient form and subject that it passes on.
            Answering(Choose("Anna"), () => SendVia.Email(quote));

            Assert.Equal("Email from ya.ru to Anna <anna@example.com>, subject Forismatic: " + quote.Text + " " + quote.Author + Environment.NewLine,
                outbox.ToString());
        }
    }
}
