/*
 * Draws a quote's text wrapped to the control's width, with the author line in italic below it,
 * and centres both vertically. Each paint calls WWrapper, which builds the lines word by word and
 * measures each candidate line with Graphics.MeasureString against the current Width. Setting
 * Quote repaints at once. The Font override keeps an italic author font matching the main font.
 * Both the constructor and the designer set fonts through that override.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace PelmeRo
{
    public class TextPole : Control
    {

        SolidBrush _quoteBrush;
        /// <summary>
        /// Defaults to a light grey; AuthorColor reads and writes this brush's colour in place
        /// rather than replacing the brush.
        /// </summary>
        SolidBrush _authorBrush = new SolidBrush(Color.FromArgb(0xCC, 0xCC, 0xCC));
        private SolidBrush _backgrBrush;
        /// <summary>
        /// Shown until a caller assigns Quote.
        /// </summary>
        private ForisLib.Quote _quote = new ForisLib.Quote("Когда ты вдохновлен великой целью или " +
            "необычным замыслом твои мысли развивают свои узы, твой разум выходит за границы, твое " + 
            "сознание расширяется во всех направлениях и ты обнаруживаешь, что познал новый, великий, " +
            "чудесный мир, спящий мир, способности оживают в тебе и вдруг ты понимаешь, что преодолеваешь " + 
            "тот идеал к которому когда то стремился.", 0, "Патанджали" );
        private Font _authorFont;
        private System.ComponentModel.IContainer components = null;

        public TextPole()
        {
            InitializeComponent();
            Microsoft.WindowsCE.Forms.LogFont lf = new Microsoft.WindowsCE.Forms.LogFont();
            lf.FaceName = "Georgia";
            // Font.Size is truncated to an int, so a 10.5-point font becomes 10.
            lf.Height = (int)Font.Size; 
            lf.Quality = Microsoft.WindowsCE.Forms.LogFontQuality.ClearType;
            // Only the face name and height reach the new Font. This assignment runs the Font
            // override, which also creates _authorFont, so OnPaint has an author font from the
            // start.
            Font = new Font(lf.FaceName, lf.Height);
            _backgrBrush = new SolidBrush(BackColor);
            // OnPaint resets this colour from ForeColor on every paint, so later ForeColor changes
            // still take effect.
            _quoteBrush = new SolidBrush(ForeColor);
        }

        public Color AuthorColor { get { return _authorBrush.Color; } set { _authorBrush.Color = value; } }

        public ForisLib.Quote Quote
        {
            get { return _quote; }
            set
            {
                _quote = value;
                // Refresh repaints synchronously, so the new quote shows before the setter
                // returns.
                Refresh();
            }
        }
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // Every Font assignment rebuilds the italic author font with the same name and
                // size, so the two fonts never drift apart.
                _authorFont = new Font( value.Name, value.Size, FontStyle.Italic);
            }
        }


        protected override void OnPaint(PaintEventArgs pe)
        {

            Graphics g = pe.Graphics;
            // Wrapping is redone on each paint, so a resize rewraps against the new Width.
            string text = WWrapper(_quote.Text, Font, this.Width, g);
            SizeF quoteSize = g.MeasureString (text, Font);
            SizeF authorSize = g.MeasureString (_quote.Author, Font);
            // Centres the quote and author blocks together. Example: Height 480, quote 300, author
            // 20 gives (480 - 300 - 20) / 2 = 80.
            float y = (Height - quoteSize.Height - authorSize.Height )/2;
            _quoteBrush.Color = ForeColor;
            g.DrawString( text, Font, _quoteBrush, 0, y); 
            // The 17-pixel gap between quote and author is added after centring and is not part of
            // the height used to compute y.
            g.DrawString( _quote.Author, _authorFont, _authorBrush, 0, y+quoteSize.Height+17);
        }

        private string WWrapper(string txt, Font font, int width, Graphics g)
        {
            StringBuilder result = new StringBuilder();
            StringBuilder tResult = new StringBuilder();
            // Text with no space is returned unwrapped, even if it is wider than the control; an
            // empty string also returns here.
            if (txt.IndexOf(" ") == -1)
                return txt;
            // The trailing space makes every word, including the last, end in a space. The
            // remaining text therefore always ends in a space or is empty.
            txt += " ";
            string s = "";
            int lastPos;
            while (txt.Length != 0)
            {
                // This commits the word chosen on the previous pass to the current line and
                // removes it from the remaining text.
                tResult.Append(s);
                txt = txt.Remove(0, s.Length);
                s = "";
                lastPos = txt.IndexOf(" ");
                // Because of the trailing space added above, this branch is reached only once the
                // text is empty, and it closes out the last line.
                if (lastPos == -1)
                {
                    SizeF tSize = g.MeasureString(tResult.ToString() + txt, font);
                    if (tSize.Width < width)
                        tResult.Append(txt);
                    else
                    {
                        tResult.AppendLine();
                        tResult.Append(txt);
                    }
                    txt = "";
                }
                else
                {
                    s = txt.Substring(0, lastPos + 1);
                    // Measures the line with the candidate word, including its trailing space.
                    float cl = g.MeasureString(tResult.ToString() + s, font).Width;
                    // If it fits, or the line is still empty, the next pass appends s to the line.
                    // Otherwise s is kept and starts the next line after the flush.
                    if ((cl < width || tResult.Length == 0) && (s.Length != 0)) continue;
                }
                // Drops the line's last character, the trailing space of its last word. Example:
                // "a b " is emitted as "a b" plus a line break, so the result always ends with a
                // line break.
                result.AppendLine(tResult.ToString().Remove(tResult.Length - 1, 1));
                tResult.Length = 0;
            }
            return result.ToString();
        }

        /// <summary>
        /// Очищает все используемые ресурсы.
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
