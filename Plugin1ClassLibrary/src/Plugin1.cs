/*
 * Plugin that keeps its host from Initialize and, on DoSomething, shows a fixed message box and
 * returns 1.
 */
using ClassLibrary1;

namespace Plugin1ClassLibrary
{
    public class Plugin1 : IPlugin
    {
        /// <summary>
        /// Stays null until Initialize is called.
        /// </summary>
        IPluginHost pluginHost;

        public Plugin1(IMessageBoxHost messageBoxHost)
        {
        }

        public void Initialize(IPluginHost pluginHost)
        {
            this.pluginHost = pluginHost;
        }

        public int DoSomething()
        {
            System.Windows.Forms.MessageBox.Show("短信通知");
            return 1;
        }
    }
}
