/*
 * Tests run two console hosts inside this process: Start moves the working directory to a host's
 * build folder, swaps Console input and output for strings and invokes the host's entry point
 * inside CloseBoxes, which records each message box text in boxes. Other tests build host objects
 * directly.
 */
using PluginShare;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Runs the two hosts in this process. A timer started on the test's thread ticks inside each modal
/// message box, reads its text and closes it.
/// </summary>
public class HostTests
{
    /// <summary>
    /// Texts of closed boxes in closing order; xUnit makes a new instance per test, so each test
    /// starts empty.
    /// </summary>
    readonly List<string> boxes = new List<string>();

    void CloseBoxes(Action job)
    {
        // This timer ticks through the message loop of the thread that started it, so ticks arrive
        // only while a modal box pumps messages during job.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // Snapshot first, because Close removes the form from OpenForms during the loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
            {
                boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        };
        timer.Start();
        // Stopping in finally keeps a throwing job from leaving a timer that ticks into later
        // tests.
        try { job(); } finally { timer.Stop(); }
    }

    static void EnterProgramFolder(string folder)
    {
        // For example, a base of Tests/bin/Debug/ climbs to the folder holding Tests, then enters
        // PluginHost/bin/Debug.
        Environment.CurrentDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../..", folder, "bin/Debug");
    }

    /// <summary>
    /// Starts a host's Main in its built program folder with the given input; returns what it wrote.
    /// </summary>
    string Start(string folder, Type hostType, string input)
    {
        EnterProgramFolder(folder);
        var output = new StringWriter();
        Console.SetOut(output);
        // An empty input gives end of input on the first ReadLine.
        Console.SetIn(new StringReader(input));
        CloseBoxes(() => hostType.Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
        return output.ToString();
    }

    [Fact]
    public void PluginHostSendsMailNoticeThenRunsEachPlugin()
    {
        string output = Start("PluginHost", typeof(PluginHost.MessageBoxHost), "");

        Assert.StartsWith("邮件通知：中秋快乐", output);
        Assert.Contains("手机短信通知：中秋快乐", output);
        Assert.Contains("MSN信息通知：中秋快乐", output);
        Assert.Contains("我是插件B", output);
        Assert.Equal(new[] { "我是插件B，我在使用应用程序的方法" }, boxes);
    }

    [Fact]
    public void PluginHostGivesBackTheComponentPluginBRegistered()
    {
        EnterProgramFolder("PluginHost");
        var host = new PluginHost.Program(new PluginHost.MessageBoxHost());
        host.LoadPlugin();

        Assert.Equal("PluginB.MessageBoxPluginB", host.GetComponent<IMessageBoxPlugin>().GetType().FullName);
    }

    [Fact]
    public void PluginHostClicksEveryHandlerOfANamedMenuItemUntilAnEmptyLine()
    {
        // Only the first line names a known item before the empty line, so the fourth line should
        // never be read.
        string output = Start("PluginHost", typeof(PluginHost.MessageBoxHost), "Click me\nno such item\n\nClick me\n");

        Assert.Contains("菜单项：Click me", output);
        // Trim strips any carriage return left by splitting on newline alone.
        Assert.Equal(3, output.Split('\n').Count(line => line.Trim() == "Omg! You clicked me!"));
    }

    [Fact]
    public void ConsoleApplication5RunsAllFourPlugins()
    {
        Start("ConsoleApplication5", typeof(ConsoleApplication5.Program), "");

        // Sorting makes the check independent of plugin load order.
        Assert.Equal(new[] { "短信通知", "短信通知", "邮件通知", "邮件通知" }, boxes.OrderBy(text => text));
    }

    [Fact]
    public void ConsoleApplication5HostServicesShowTheirMessages()
    {
        ClassLibrary1.IPluginHost pluginHost = new ConsoleApplication5.Program.PluginHost();
        ClassLibrary1.IMessageBoxHost messageBoxHost = new ConsoleApplication5.Program.MessageBoxHost();

        CloseBoxes(() =>
        {
            pluginHost.DoSomethingOnHost();
            messageBoxHost.ShowMessageBox("中秋快乐");
        });

        Assert.Equal(new[] { "Hello from host!", "中秋快乐" }, boxes);
    }
}
