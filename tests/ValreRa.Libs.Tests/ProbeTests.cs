using System;
using System.Configuration;
using System.Diagnostics;
using Xunit;
using Xunit.Abstractions;
public class Probe
{
    readonly ITestOutputHelper o;
    public Probe(ITestOutputHelper o) { this.o = o; }
    [Fact]
    public void P()
    {
        o.WriteLine("base " + AppDomain.CurrentDomain.BaseDirectory);
        o.WriteLine("cfgfile " + AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        var c = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        o.WriteLine("exe cfg " + c.FilePath);
        o.WriteLine("asm " + typeof(ValreRa.Libs.IO.PathTools).Assembly.Location);
        o.WriteLine("enc " + System.Text.Encoding.GetEncoding(936).WebName);
        var p = Process.GetCurrentProcess();
        o.WriteLine("proc " + p.ProcessName + " " + p.MainModule.FileName); Assert.True(false);
    }
}
