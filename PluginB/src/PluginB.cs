/*
 * Stores the host's message-box service at construction, then on Initialize adds a console-writing
 * menu handler; DoSomething prints locally before delegating to that service.
 */
using System;
using PluginHostShare;
using PluginShare;


// 该插件项目包含MessageBoxPluginB类。
// 该插件演示了如何打开一个消息框;
// 在本例中，该方法在MessageBoxPluginB类中实现。
// 在插件构造时，宿主提供MessageBoxHost；
// 插件B可以使用该对象打开一个消息框。
// 如果这个插件已经被加载,
// 然后调用DoSomething(如下)可以打开消息框。
// 这个插件还演示了如何与主机交互，
// 就像在Initialize()方法中一样，它将MessageBoxPluginB注册到主机的可插入组件列表中。
// 插件可以将自己注册为其他服务，提供给宿主以及其他插件。

namespace PluginB
{
    public class PluginB : IPlugin
    {
        IMessageBoxHost messageBoxHost;
        public PluginB(IMessageBoxHost messageBoxHost)
        {
            this.messageBoxHost = messageBoxHost;
        }

        // 插件提供了一个Initialize()函数;
        // 宿主机也为这个函数提供了一个对象。
        public void Initialize(IPluginHost pluginHost)
        {
            pluginHost.RegisterComponent<IMessageBoxPlugin>(new MessageBoxPluginB());
            pluginHost.AddMenuItem("Click me", OnClick);
        }

        /// <summary>
        /// Ignores the name argument it receives and only writes a fixed console line.
        /// </summary>
        void OnClick(string name)
        {
            Console.WriteLine("Omg! You clicked me!");
        }

        public void DoSomething()
        {
            Console.WriteLine("我是插件B");
            // Uses the field set in the constructor, so a null host passed there fails here.
            messageBoxHost.ShowMessageBox("我是插件B，我在使用应用程序的方法");
        }
    }
}
