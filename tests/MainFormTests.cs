/*
 * Drives the main form with taps and checks three things: the first quote, how the two menus open
 * and close, and how the language menu relabels both menus. Each test builds a new form in Russian
 * through the Ui base class, so every test starts from the Russian captions.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PelmeRo.Tests
{
    public class MainFormTests : Ui
    {
        /// <summary>
        /// The grey that the form or the quote panel is expected to take while a menu is open;
        /// white is expected again once the menu closes.
        /// </summary>
        readonly Color dimmed = Color.FromArgb(0x54, 0x54, 0x54);

        [Fact]
        public void StartsWithTheGreetingOfTheCurrentLanguage()
        {
            // Processes pending window messages first, so the check reads the quote after any
            // queued startup work has run.
            Application.DoEvents();
            Assert.StartsWith("Здесь мы собираем", Part<TextPole>(form, "textPole1").Quote.Text);
        }

        [Fact]
        public void MenusOpenOnTheirButtonsAndCloseOnATapOutside()
        {
            MenuSend send = Part<MenuSend>(form, "menuSend1");
            MenuSend lang = Part<MenuSend>(form, "menuLang");
            TextPole quote = Part<TextPole>(form, "textPole1");

            // The send menu dims the form itself, and tapping the menu's own label closes it
            // again.
            Tap(Part<FButton>(form, "bSend"));
            Assert.True(send.Visible);
            Assert.Equal(dimmed, form.BackColor);
            Tap(Part<PictureBox>(send, "pbLabel"));
            Assert.False(send.Visible);
            Assert.Equal(Color.White, form.BackColor);

            // The language menu dims the quote panel instead of the form, and a tap on that panel
            // closes the menu.
            Tap(Part<FButton>(form, "bSettings"));
            Assert.True(lang.Visible);
            Assert.Equal(dimmed, quote.BackColor);
            Tap(quote);
            Assert.False(lang.Visible);
            Assert.Equal(Color.White, quote.BackColor);

            // A tap on the form closes the send menu as well and restores the white background.
            Tap(Part<FButton>(form, "bSend"));
            Tap(form);
            Assert.False(send.Visible);
            Assert.Equal(Color.White, form.BackColor);
        }

        [Fact]
        public void TheLanguageMenuSwitchesBothMenusCaptions()
        {
            MenuSend send = Part<MenuSend>(form, "menuSend1");
            MenuSend lang = Part<MenuSend>(form, "menuLang");

            Tap(Part<FButton>(form, "bSettings"));
            // In the language menu, the item named menuItemSMS picks English and menuItemEMAIL
            // picks Russian, as the captions asserted below show; picking an item also hides the
            // menu.
            Tap(Part<MenuItem>(lang, "menuItemSMS"));
            Assert.Equal(new[] { "Language", "Russian", "Send quote", "Copy to clipboard" },
                new[] { lang.Caption, lang.UpperItemCaption, send.Caption, send.UpperItemCaption });
            Assert.False(lang.Visible);

            Tap(Part<FButton>(form, "bSettings"));
            Tap(Part<MenuItem>(lang, "menuItemEMAIL"));
            Assert.Equal(new[] { "Выбор языка", "Русский", "Отправить цитату", "Копировать в буфер" },
                new[] { lang.Caption, lang.UpperItemCaption, send.Caption, send.UpperItemCaption });
        }
    }
}
