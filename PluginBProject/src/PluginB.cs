/*
 * Registers a "Click me" menu item with the host in Initialize; clicking it, like calling
 * DoSomething, writes a line to the console.
 */
using System;
using PluginHostShare;
 

namespace PluginBProject
{    
    public class PluginB : IPlugin
    {
        private IMessageBoxHost messageBoxHost;

        public PluginB(IMessageBoxHost messageBoxHost)
        {
            this.messageBoxHost = messageBoxHost;
        }

        #region IPlugin 成员

        /// <summary>
        /// The menu item only exists after the host calls this.
        /// </summary>
        public void Initialize(IPluginHost pluginHost)
        {
            //Add my menu item
            pluginHost.AddMenuItem("Click me", OnClick);
        }

        #endregion

        /// <summary>
        /// The handler receives a name, but the method does not read it.
        /// </summary>
        private void OnClick(String name)
        {
            Console.WriteLine("Omg! You clicked me!");
        }

        public void DoSomething()
        {
            Console.WriteLine("MSN信息通知：中秋快乐");
        }
    }
}
