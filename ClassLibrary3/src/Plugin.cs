/*
 * Implements a plugin that keeps the host passed to Initialize and, when called, shows a fixed
 * message box and returns 1.
 */
using ClassLibrary1;

namespace ClassLibrary3
{
    public class Plugin : IPlugin
    {
        IPluginHost pluginHost;

        public Plugin(IMessageBoxHost messageBoxHost)
        {
        }

        public void Initialize(IPluginHost pluginHost)
        {
            this.pluginHost = pluginHost;
        }
        public int DoSomething()
        {
            System.Windows.Forms.MessageBox.Show("邮件通知");
            // Show blocks until the user closes the modal box, so 1 is returned only after that.
            return 1;
        }
    }
}
