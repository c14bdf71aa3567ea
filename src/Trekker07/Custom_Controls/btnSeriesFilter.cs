/*
 * A plain Button subclass that adds no members or behaviour.
 */
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class btnSeriesFilter : Button { }
}
