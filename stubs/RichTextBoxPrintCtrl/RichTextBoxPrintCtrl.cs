// Stand-in for the third-party RichTextBoxPrintCtrl control (not part of the product): a RichTextBox
// that takes pasted images, shows them in their place, saves and loads them with the page as RTF
// pictures, and prints text and images page by page with managed drawing; compiled into BrideTo.
// Under Mono a RichTextBox takes no image, so the control keeps each one itself: the character
// U+FFFC stands for it in the text, blank lines after it make room for it, and a PictureBox
// shows it there. Mono's clipboard gives no image back; Paste reads the one Mono keeps.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RichTextBoxPrintCtrl
{
    public class RichTextBoxPrintCtrl : RichTextBox
    {
        const char Mark = '\uFFFC';
        // The images in the order of their marks; each Tag holds the blank lines after its mark.
        readonly List<PictureBox> Pictures = new List<PictureBox>();

        /// <summary>Pastes the clipboard's image at the caret; other clipboard data as a RichTextBox does.</summary>
        public new void Paste()
        {
            Image Img = Clipboard.GetImage();
            if (Img == null)
            {
                // Mono (X11) keeps what SetDataObject was given but hands no image back.
                Type X11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
                object Data = X11 == null ? null : X11.GetField("Clipboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                if (Data != null) Img = (Image)Data.GetType().GetMethod("GetImage").Invoke(Data, null);
            }
            if (Img == null)
            {
                base.Paste();
                return;
            }
            SelectedText = Mark.ToString();
            Place(SelectionStart - 1, new Bitmap(Img));
        }

        /// <summary>Keeps Img for the mark at Pos and puts blank lines after it as high as the image.</summary>
        private void Place(int Pos, Image Img)
        {
            PictureBox Box = new PictureBox { Image = Img, Size = Img.Size, Tag = 0 };
            Pictures.Insert(Marks(Pos).Count, Box);
            Controls.Add(Box);
            int Start = SelectionStart;
            Select(Pos + 1, 0);
            for (int Moved = 0; Moved < Img.Height; )
            {
                Box.Tag = (int)Box.Tag + 1;
                SelectedText = "\n";
                Moved = GetPositionFromCharIndex(Pos + (int)Box.Tag).Y - GetPositionFromCharIndex(Pos).Y;
                // A page not laid out (never shown) puts every line at the same place: the font's lines count then.
                if (Moved == 0 && (int)Box.Tag > 1) Moved = (int)Box.Tag * Font.Height;
            }
            Select(Start < Pos + 1 ? Start : Start + (int)Box.Tag, 0);
            ShowPictures();
        }

        /// <summary>The places of the marks before End (all with End -1).</summary>
        private List<int> Marks(int End)
        {
            List<int> Found = new List<int>();
            string Page = Text;
            for (int i = Page.IndexOf(Mark); i >= 0 && (End < 0 || i < End); i = Page.IndexOf(Mark, i + 1)) Found.Add(i);
            return Found;
        }

        /// <summary>Moves each image onto its mark; images whose marks are gone are dropped.</summary>
        private void ShowPictures()
        {
            List<int> Found = Marks(-1);
            while (Pictures.Count > Found.Count)
            {
                Controls.Remove(Pictures[Pictures.Count - 1]);
                Pictures[Pictures.Count - 1].Dispose();
                Pictures.RemoveAt(Pictures.Count - 1);
            }
            for (int i = 0; i < Pictures.Count; i++) Pictures[i].Location = GetPositionFromCharIndex(Found[i]);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ShowPictures();
        }

        protected override void OnVScroll(EventArgs e)
        {
            base.OnVScroll(e);
            ShowPictures();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ShowPictures();
        }

        /// <summary>Saves the page as RTF, each image as a PNG picture in place of its mark and its blank lines.</summary>
        public new void SaveFile(string Path)
        {
            string Rtf = this.Rtf;
            StringBuilder Done = new StringBuilder();
            int From = 0, i = 0;
            // Mono writes the mark as \'FFFC, others as \u-4 or \u65532.
            foreach (Match M in Regex.Matches(Rtf, @"\\'FFFC|\\u-4\??|\\u65532\??"))
            {
                if (M.Index < From || i >= Pictures.Count) continue;
                Image Img = Pictures[i].Image;
                MemoryStream Png = new MemoryStream();
                Img.Save(Png, ImageFormat.Png);
                Done.Append(Rtf, From, M.Index - From);
                Done.Append(@"{\pict\pngblip\picw" + Img.Width + @"\pich" + Img.Height + @"\picwgoal" + Img.Width * 15 +
                    @"\pichgoal" + Img.Height * 15 + " " + BitConverter.ToString(Png.ToArray()).Replace("-", "") + "}");
                From = M.Index + M.Length;
                // The blank lines are the first \par words after the mark.
                for (int Room = (int)Pictures[i++].Tag; Room > 0; Room--)
                {
                    Match Par = Regex.Match(Rtf.Substring(From), @"\\par(?![a-z])");
                    Done.Append(Rtf, From, Par.Index);
                    From += Par.Index + Par.Length;
                }
            }
            Done.Append(Rtf, From, Rtf.Length - From);
            // Mono ends the last line with \par too, which would add a line when loaded back.
            File.WriteAllText(Path, Regex.Replace(Done.ToString(), @"\\par\s*\}\s*$", "}"), Encoding.ASCII);
        }

        /// <summary>Loads an RTF page; its PNG, JPEG, BMP or GIF pictures come back as images in their place.</summary>
        public new void LoadFile(string Path)
        {
            List<Image> Found = new List<Image>();
            string Rtf = Regex.Replace(File.ReadAllText(Path, Encoding.Default), @"\{\\pict((?:[^{}]|\{(?:[^{}]|\{[^{}]*\})*\})*)\}", M =>
            {
                // The picture data are the hex digits after its groups and control words.
                string Hex = Regex.Replace(Regex.Replace(M.Groups[1].Value, @"\{(?:[^{}]|\{[^{}]*\})*\}|\\[a-z]+-?\d* ?", ""), "[^0-9A-Fa-f]", "");
                byte[] Data = new byte[Hex.Length / 2];
                for (int i = 0; i < Data.Length; i++) Data[i] = Convert.ToByte(Hex.Substring(i * 2, 2), 16);
                try { Found.Add(new Bitmap(Image.FromStream(new MemoryStream(Data)))); }
                catch (ArgumentException) { return ""; }
                return @"\u-4?";
            });
            Clear();
            this.Rtf = Rtf;
            for (int i = 0; i < Found.Count && i < Marks(-1).Count; i++) Place(Marks(-1)[i], Found[i]);
            Select(0, 0);
        }

        /// <summary>
        /// Draws the lines from charFrom that fit into the page's margins, text in the font of each
        /// line's first character and images in their place at their size; returns the first
        /// character not printed (charTo when all are). A line that does not fit begins the next
        /// page, unless it is the first of this one.
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            Graphics G = e.Graphics;
            // Drawn in points (the margins come in hundredths of an inch): Mono's libgdiplus places
            // printed text in points whatever the page unit. Tab stops every half inch.
            G.PageUnit = GraphicsUnit.Point;
            RectangleF Area = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
            StringFormat Format = new StringFormat(StringFormat.GenericTypographic);
            Format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            Format.SetTabStops(0, new float[] { 36 });
            string Page = Text;
            List<int> Found = Marks(-1);
            int Start = SelectionStart, Length = SelectionLength, Pos = charFrom;
            float Y = Area.Top;
            while (Pos < charTo)
            {
                int End = Page.IndexOf('\n', Pos);
                if (End < 0 || End > charTo) End = charTo;
                Select(Pos, 1);
                Font LineFont = SelectionFont ?? Font;
                // The line's pieces: text between marks, and the images.
                List<object> Pieces = new List<object>();
                int From = Pos, Skip = 0;
                foreach (int m in Found)
                {
                    if (m < Pos || m >= End) continue;
                    Pieces.Add(Page.Substring(From, m - From).Replace("\r", ""));
                    PictureBox Box = Pictures[Found.IndexOf(m)];
                    Pieces.Add(Box.Image);
                    Skip = (int)Box.Tag - 1;
                    From = m + 1;
                }
                Pieces.Add(Page.Substring(From, End - From).Replace("\r", ""));
                float Height = 0;
                foreach (object Piece in Pieces)
                {
                    SizeF Size = Piece is Image ? ImageSize((Image)Piece) : G.MeasureString((string)Piece, LineFont, (int)Area.Width, Format);
                    Height = Math.Max(Height, Math.Max(Size.Height, LineFont.GetHeight(G)));
                }
                if (Y + Height > Area.Bottom && Y > Area.Top) break;
                float X = Area.Left;
                foreach (object Piece in Pieces)
                {
                    if (Piece is Image)
                    {
                        SizeF Size = ImageSize((Image)Piece);
                        G.DrawImage((Image)Piece, X, Y, Size.Width, Size.Height);
                        X += Size.Width;
                    }
                    else if (Pieces.Count == 1)
                        G.DrawString((string)Piece, LineFont, Brushes.Black, new RectangleF(X, Y, Area.Width, Height), Format);
                    else
                    {
                        G.DrawString((string)Piece, LineFont, Brushes.Black, X, Y, Format);
                        X += G.MeasureString((string)Piece, LineFont, new PointF(X, Y), Format).Width;
                    }
                }
                Y += Height;
                Pos = Math.Min(End + 1 + Math.Max(Skip, 0), charTo);
            }
            Select(Start, Length);
            return Pos;
        }

        /// <summary>The image's size in points, as its resolution gives it.</summary>
        private static SizeF ImageSize(Image Img)
        {
            // An image made in memory has none (0): screen pixels.
            float Dpi = Img.HorizontalResolution > 0 ? Img.HorizontalResolution : 96;
            return new SizeF(Img.Width * 72 / Dpi, Img.Height * 72 / Dpi);
        }
    }
}
