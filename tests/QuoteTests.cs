/*
 * Checks quote refreshing against a Python service started on a free local port for each test and
 * set as the default web proxy. Expected quotes come from quotes.txt, one a line as language, text
 * and author separated by tabs. The error test points the proxy at a port with no listener.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace PelmeRo.Tests
{
    /// <summary>
    /// Refreshes through the quote service stand-in, which the requests reach as their proxy.
    /// </summary>
    public class QuoteTests : Ui
    {
        readonly Process service;

        /// <summary>
        /// Binding to port 0 lets the system assign an unused loopback port, which is read and
        /// released at once for the service to take.
        /// </summary>
        static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        public QuoteTests()
        {
            int port = FreePort();
            service = Process.Start(new ProcessStartInfo("python3", "quote_service.py " + port)
                { UseShellExecute = false, RedirectStandardError = true });
            // Polls for up to about five seconds (50 tries, 100 ms apart) until the service
            // accepts a connection; if it never does, the loop just ends and the assertions fail
            // later.
            for (int i = 0; i < 50; i++)
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { System.Threading.Thread.Sleep(100); }
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        public override void Dispose()
        {
            // Stopping the service here lets the next test start its own on another port.
            service.Kill();
            base.Dispose();
        }

        static string[] Quotes(string lang)
        {
            // Keeps the lines whose first field equals lang and joins text and author with one
            // space, the same shape that Shown returns.
            return File.ReadAllLines("quotes.txt").Select(line => line.Split('\t'))
                .Where(fields => fields[0] == lang).Select(fields => fields[1] + " " + fields[2]).ToArray();
        }

        string Shown()
        {
            ForisLib.Quote quote = Part<TextPole>(form, "textPole1").Quote;
            return quote.Text + " " + quote.Author;
        }

        [Fact]
        public void RefreshShowsTheServicesQuoteInTheChosenLanguage()
        {
            FButton refresh = Part<FButton>(form, "bRefresh");

            refresh.PerformClick();
            string first = Shown();
            refresh.PerformClick();
            Assert.Contains(first, Quotes("ru"));
            Assert.Contains(Shown(), Quotes("ru"));
            // Two refreshes in a row must show different quotes, so the service has to vary its
            // answers.
            Assert.NotEqual(first, Shown());

            Tap(Part<FButton>(form, "bSettings"));
            // menuItemSMS in the language menu switches to English, so the next refresh must come
            // back from the English quotes.
            Tap(Part<MenuItem>(Part<MenuSend>(form, "menuLang"), "menuItemSMS"));
            refresh.PerformClick();
            Assert.Contains(Shown(), Quotes("en"));
        }

        [Fact]
        public void WithNoConnectionTheErrorQuoteFollowsTheMessage()
        {
            // A port freed a moment ago has no listener, so requests through this proxy fail to
            // connect.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", FreePort());
            // Each modal form is closed as soon as it appears, and exactly one is expected before
            // the panel shows the error quote.
            var shown = Answering(box => box.Close(), () => Part<FButton>(form, "bRefresh").PerformClick());

            Assert.Single(shown);
            Assert.Equal("Ошибка! Error! Ошибка Error", Shown());
        }
    }
}
