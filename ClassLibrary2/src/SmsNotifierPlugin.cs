/*
 * Plugin that stores the host given to Initialize and, on DoSomething, shows a fixed message box
 * and returns 1.
 */
using ClassLibrary1;
using System.Windows.Forms;

namespace ClassLibrary2
{
    public class SmsNotifierPlugin:ClassLibrary1.IPlugin
    {

        private IPluginHost pluginHost;
        public SmsNotifierPlugin(IMessageBoxHost messageBoxHost)
        {
        }
        public void Initialize(IPluginHost pluginHost)
        {
            this.pluginHost = pluginHost;
        }

        public int DoSomething()
        {
            // Show blocks until the user closes the box, so the caller gets 1 only afterwards.
            MessageBox.Show("短信通知");
            return 1;
        }
    }
}
