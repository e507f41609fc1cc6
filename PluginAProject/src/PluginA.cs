/*
 * Registers a "Click me" menu entry with the plugin host at initialization; clicking that entry,
 * or calling DoSomething, writes a fixed line to the console.
 */
using System;
using PluginHostShare;

namespace PluginAProject
{
    public  class PluginA : IPlugin
    {
        IMessageBoxHost messageBoxHost;
        public PluginA(IMessageBoxHost messageBoxHost)
        {
            this.messageBoxHost = messageBoxHost;
        }
        public void Initialize(IPluginHost pluginHost)
        {
            // OnClick is reachable only through this registration, so no click output appears
            // before Initialize runs.
            pluginHost.AddMenuItem("Click me", OnClick);
        }
        void OnClick(string name)
        {
            Console.WriteLine("Omg! You clicked me!");
        }
        public void DoSomething()
        {
            Console.WriteLine("手机短信通知：中秋快乐");
        }
    }
}
