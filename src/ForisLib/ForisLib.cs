/*
 * Gets one quote from a web API by POSTing a form-encoded request and reading the XML reply into a
 * Quote. Set the static Language property before calling GetQuote, because it picks the language
 * code added to the request body. If the connection fails, the user sees a message box and the
 * caller gets a placeholder Quote instead of an exception.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace ForisLib
{
    /// <summary>
    /// Plain value holder for one quote. GetQuote sets ID to 0 on every path.
    /// </summary>
    public struct Quote
    {
        public string Text;
        public int ID;
        public string Author;

        public Quote(string text, int id, string author)
        {
            Text = text;
            ID = id;
            Author = author;
        }
    }

    public static class Foris
    {
        #region Private
        const string SERVER = "http://api.forismatic.com/api/1.0/";

        /// <summary>
        /// Form body sent as it stands. GetQuote adds a two-letter language code after the trailing
        /// lang= parameter.
        /// </summary>
        const string REQUEST = "method=getQuote&key=&format=xml&lang=";

        const string CONTENTTYPE = "application/x-www-form-urlencoded";

        const string METHOD = "POST";
        
        #endregion

        public enum Languages
        {
            Russian,
            English
        }

        public static Languages Language
        {
            get;
            set;
        }

        public static Quote GetQuote()
        {
            string data = REQUEST;
            switch (Language)
            {
                case Languages.Russian:
                    data += "ru";
                    break;
                case Languages.English:
                    data += "en";
                    break;
                // Only Languages values cast from other integers reach this branch, and they fall
                // back to the Russian code.
                default:
                    data += "ru";
                    break;
            }
            
            WebRequest request = WebRequest.Create(SERVER);
            request.Method = METHOD;
            request.ContentType = CONTENTTYPE;
            // The body is plain ASCII, so its character count equals the byte count the writer
            // sends.
            request.ContentLength = data.Length;
            request.Timeout = 8000;
            request.Headers.Add("Client-Application", "Forismatic WM Client 1.0");

            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(request.GetRequestStream());
            }
            catch (WebException ex)
            {
                // Each branch shows a message box and returns the same error Quote.
                switch (ex.Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                        MessageBox.Show("Нет интернет соединения.No internet connection avalible.");
                        return new Quote("Ошибка! Error!", 0, "Ошибка Error");
                    case WebExceptionStatus.Timeout:
                        MessageBox.Show("Сервер не отвечает. Server doesnt replay.");
                        return new Quote("Ошибка! Error!", 0, "Ошибка Error");
                    default:
                        MessageBox.Show(ex.Message + ex.Status.ToString());
                        return new Quote("Ошибка! Error!", 0, "Ошибка Error");
                }
            }
            writer.Write(data);
            writer.Close();

            WebResponse r = request.GetResponse();

            // ReadXml infers tables from element names, so the reply's quote element becomes a
            // table whose first row holds the text and author.
            DataSet ds = new DataSet();
            try
            {
                ds.ReadXml(r.GetResponseStream());
            }
            finally
            {
                // Closes the response even when parsing throws.
                r.Close();
            }

            String text = ds.Tables["quote"].Rows[0]["quoteText"].ToString();
            String author = ds.Tables["quote"].Rows[0]["quoteAuthor"].ToString();
            return new Quote(text, 0, author);
        }
    }
}
