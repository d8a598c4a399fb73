// Stand-in for DevExpress's appearance settings (colours and font) and its three-state boolean.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }

        public bool UseBackColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseBorderColor { get; set; }
    }

    /// <summary>Colours and font of a cell or part; setting one marks it as used.</summary>
    public class AppearanceObject
    {
        /// <summary>
        /// Only these four settings exist; DevExpress's AppearanceObject also has a second back
        /// colour, a gradient mode and text options.
        /// </summary>
        private Color _foreColor = Color.Empty;
        private Color _backColor = Color.Empty;
        private Color _borderColor = Color.Empty;
        private Font _font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
        }

        public AppearanceOptions Options { get; private set; }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; Options.UseForeColor = true; }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; Options.UseBackColor = true; }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Options.UseBorderColor = true; }
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; Options.UseFont = true; }
        }
    }
}
