/*
 * Plugin that keeps the host from Initialize and, on DoSomething, shows a fixed message and
 * returns 1.
 */
using ClassLibrary1;
using System.Windows.Forms;

namespace Plugin2ClassLibrary
{
    public class Plugin2 : IPlugin 
    {
        IPluginHost pluginHost;
        public Plugin2(IMessageBoxHost messageBoxHost)
        {
        }
        public void Initialize(IPluginHost pluginHost)
        {
            this.pluginHost = pluginHost;
        }
        public int DoSomething()
        {
            // Blocks until the user closes the box.
            MessageBox.Show("邮件通知");
            return 1;
        }
    }
}
