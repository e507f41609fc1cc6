/*
 * Implements IMessageBoxHost by showing each message in a Windows Forms message box.
 */
using PluginHostShare;
using System.Windows.Forms;

namespace PluginHost
{
    public class MessageBoxHost : IMessageBoxHost
    {
        public void ShowMessageBox(string message)
        {
            MessageBox.Show(message);
        }
    }
}
