/*
 * Fulfils the shared message-box plugin contract by printing each message to the console with a
 * prefix.
 */
using System;
using PluginShare;

namespace PluginB
{
    public class MessageBoxPluginB : IMessageBoxPlugin
    {
        /// <summary>
        /// 这里的具体实现方式可以有所不同；
        /// 但是该接口是一致的，并且为所有插件所理解。
        /// </summary>
        public void ShowMessageBox(string message)
        {
            Console.WriteLine("消息来自插件B：" + message);
        }
    }
}
