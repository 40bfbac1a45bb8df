/*
 * Describes one screen: a template, ordered text lines with their own alignment and size, and
 * button text with optional colours for the two button positions. Lines and Buttons stay null
 * until the first AddLine or SetButton call, so readers must treat null as "nothing added".
 */
using System.Collections.Generic;
using System.Drawing;

namespace DalviDor.Standalone
{
    public class DisplayData
    {
        public enum ButtonId
        {
            LeftButton,
            RightButton
        }

        public enum DisplayTemplate
        {
            FourLines,
            ThreeLinesWithButtons,
            FiveLines,
            FourLinesWithButtons,
        }

        public enum Alignment
        {
            Left,
            Centre,
            Right
        }

        public enum Size
        {
            ExtraSmall,
            Small,
            Regular,
            Large,
        }

        public class ButtonData
        {
            public ButtonData(string text)
            {
                this.Text = text;
            }

            /// <summary>
            /// Passing null colours leaves them null, which is the same result as the one-argument
            /// constructor.
            /// </summary>
            public ButtonData(string text, Color? background, Color? foreground)
                : this(text)
            {
                this.BackgroundColour = background;
                this.TextColour = foreground;
            }

            public string Text;
            public Color? BackgroundColour = null;
            public Color? TextColour = null;
        }

        public class TextLine
        {
            public TextLine(string text)
            {
                this.Text = text;
            }

            /// <summary>
            /// Without this overload, the field initialisers make the line centred at Regular size.
            /// </summary>
            public TextLine(string text, Alignment alignment, Size size)
                : this(text)
            {
                this.Alignment = alignment;
                this.Size = size;
            }

            public string Text;
            public Alignment Alignment = Alignment.Centre;
            public Size Size = Size.Regular;
        }

        #region members
        /// <summary>
        /// Both constructors overwrite this default with the template passed in.
        /// </summary>
        public DisplayTemplate Template = DisplayTemplate.FiveLines;

        public List<TextLine> Lines = null;
        public Dictionary<ButtonId, ButtonData> Buttons = null;
        #endregion


        public DisplayData(DisplayTemplate template)
        {
            this.Buttons = null;
            this.Template = template;
        }
        public DisplayData(DisplayTemplate template, List<TextLine> lines)
            : this(template)
        {
            this.Lines = lines;
        }

        /// <summary>
        /// Lines keep the order they were added in. A null line is still added here, unlike with
        /// the string overload.
        /// </summary>
        public void AddLine(TextLine line)
        {
            if (this.Lines == null)
            {
                this.Lines = new List<TextLine>();
            }

            this.Lines.Add(line);
        }

        /// <summary>
        /// A null string is skipped, so it never creates the list.
        /// </summary>
        public void AddLine(string text)
        {
            if (text != null)
            {
                this.AddLine(new TextLine(text));
            }
        }

        /// <summary>
        /// An existing entry for the same id is removed first, because Dictionary.Add throws on a
        /// duplicate key. The last call for an id wins.
        /// </summary>
        public void SetButton(ButtonId id, ButtonData contents)
        {
            if (this.Buttons == null)
            {
                this.Buttons = new Dictionary<ButtonId, ButtonData>();
            }
            else if (this.Buttons.ContainsKey(id))
            {
                this.Buttons.Remove(id);
            }

            this.Buttons.Add(id, contents);
        }

        public void SetButton(ButtonId id, string text)
        {
            this.SetButton(id, new ButtonData(text));
        }

    }

    public class ImageData
    {
        public string ImageResourceName = string.Empty;
    }
}
