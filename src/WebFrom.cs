using System.Windows.Forms;

namespace MeterManager
{
    // PLACEHOLDER (mobile remote issue)
    public class WebFrom : Form
    {
    }
}
