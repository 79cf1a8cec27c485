/*
 * Two bindable string lists: one filled from the names of the installed system font families, the
 * other with a fixed set of point sizes.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace Kudu
{
    class FontCollection : ObservableCollection<string>
    {
        public FontCollection()
        {
            foreach (FontFamily fontFamily in Fonts.SystemFontFamilies)
            {
                this.Add(fontFamily.ToString());
            }
        }
    }

    class FontSizeCollection : ObservableCollection<string>
    {
        public FontSizeCollection()
        {
            // Sizes are stored as strings so they bind directly to text items, ordered smallest to
            // largest.
            this.Add("8");
            this.Add("10");
            this.Add("12");
            this.Add("14");
            this.Add("18");
            this.Add("24");
            this.Add("36");
        }
    }

}
