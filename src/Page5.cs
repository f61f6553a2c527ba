using System.Windows.Forms;

namespace vsplugin_setup
{
    public class Page5 : Form {
    }
}
