// Plain stand-in for FontAwesome.Sharp, which is not served: a Button that keeps the icon settings
// the designer files set and draws no icons.
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public enum IconChar
    {
        None,
        ArrowRightFromBracket,
        Comments,
        Database,
        Download,
        FileCircleMinus,
        FileCirclePlus,
        FileImport,
        FilePen,
        Filter,
        FolderOpen,
        Headset,
        List,
        Minus,
        Plug,
        SquareCheck,
        Terminal,
        Upload,
        WindowMaximize,
        Xmark
    }

    public enum IconFont
    {
        Auto
    }

    public class IconButton : Button
    {
        public IconChar IconChar { get; set; }
        public Color IconColor { get; set; }
        public IconFont IconFont { get; set; }
        public int IconSize { get; set; }
    }
}
