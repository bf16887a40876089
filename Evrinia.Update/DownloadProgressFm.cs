/*
 * Topmost, centered progress dialog whose label and bar InitializeComponent creates.
 */
using System.Windows.Forms;
namespace Evrinia.Update {
    public partial class DownloadProgressFm : Form {
        public DownloadProgressFm() {
            InitializeComponent();
        }
    }
}
