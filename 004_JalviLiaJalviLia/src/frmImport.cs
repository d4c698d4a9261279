using System.Windows.Forms;
using System.Xml.Linq;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Import of an exported document. A bare form until its job is written.
    /// </summary>
    public class frmImport : Form
    {
        public XDocument ImportDocument { get; set; }
    }
}
