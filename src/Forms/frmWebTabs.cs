using System.Windows.Forms;

namespace GalleMex.Forms
{
    /// <summary>
    /// Holder of the call-log web pages. Pages open in the default browser instead
    /// (frmCommunicator.AddWebBrowserTab), so nothing creates this form; it only keeps the
    /// deleted-log notice that frmCommunicator.ShowDeleteNotice asks for.
    /// </summary>
    public class frmWebTabs : Form
    {
        /// <summary>
        /// Shows the notice that a call log was deleted automatically
        /// </summary>
        /// <param name="callLogID">The ID of the call log deleted</param>
        public void ShowDeleteMessage(int callLogID)
        {
            frmDeletedMessage message = new frmDeletedMessage();
            message.Show();
        }
    }
}
