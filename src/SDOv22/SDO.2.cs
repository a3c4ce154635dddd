using System.Windows.Forms;
using SageDataObject220;

namespace SDOv22
{
    public partial class SDO : ISDO
    {
    }
}
