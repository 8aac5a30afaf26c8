using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Net.NetworkInformation;

namespace evralia
{
    /// <summary>
    /// Members are numbered from zero in declaration order, so reordering or inserting one changes
    /// their numeric values.
    /// </summary>
    public enum DrawItemType
    {
        Text,
        Line,
        Image,
        Page,
        Table,
        Chart,
        TableLabel,
        Title
    }
}
