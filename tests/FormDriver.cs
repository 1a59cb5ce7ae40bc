using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SigGenStub;
using SigGenV1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SweeperPro.Tests
{
  // Drives Form1 as Program creates it: each handler is reached through the event the designer
  // wires it to, raised on the form's own control. Runs inside stubs/run.sh.
  public sealed class FormDriver : IDisposable
  {
    // The stand-in that stubs/run.sh starts: it answers Search and sits behind /dev/ttyUSB0.
    public const string ScriptUnitAddress = "127.0.0.1";
    // What the unit box shows after the model, for that stand-in and for ConnectLan's units.
    public const string UnitDetails = " - Rev 3 - SER:1234 - V6.12";
    private static int nextAddress = 10;

    public readonly Form1 Form = new Form1();
    public SignalGenerator Unit;

    public FormDriver()
    {
      Form.Show();
    }

    public T Get<T>(string name)
    {
      return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
    }

    public Color Colour(string control)
    {
      return Get<Control>(control).BackColor;
    }

    public string Text(string control)
    {
      return Get<Control>(control).Text;
    }

    // The second model covers the designer's 8000 to 12000 MHz sweep.
    public string Model()
    {
      return Get<string[]>("deviceSupportList")[1];
    }

    public void Raise(string component, string onEvent, EventArgs args)
    {
      object target = Get<object>(component);
      target.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { args.GetType() }, null).Invoke(target, new object[] { args });
    }

    public void Click(string control)
    {
      Raise(control, "OnClick", EventArgs.Empty);
    }

    public void Type(string control, string text)
    {
      Get<Control>(control).Text = text;
    }

    public string Status
    {
      get { return string.Join(" ", Get<StatusStrip>("statusStrip1").Items.Cast<ToolStripItem>().Select(item => item.Text)); }
    }

    // A unit of the program's own maker on a loopback address of its own, then Connect over the LAN.
    public SignalGenerator ConnectLan(string model = null, string maker = null, string firmware = "6.12", int channels = 1, int referenceGeneration = 2, string referenceStatus = "INTLOCK")
    {
      Unit = new SignalGenerator("127.0.0." + nextAddress++, maker ?? Get<string>("globalUnitIdentify"), model ?? Model(), 1234, firmware, 3, referenceGeneration, referenceStatus, channels, false);
      Unit.Start();
      Type("comboBoxCOM", Unit.Address);
      Click("buttonConnect");
      return Unit;
    }

    public void ConnectSerial(string port)
    {
      Get<ComboBox>("comboBoxCOM").SelectedItem = port;
      Click("buttonConnect");
    }

    // The commands the unit has received since the last call, once it has taken the one awaited.
    public List<string> Sent(string awaited)
    {
      for (int i = 0; i < 40 && !Unit.Received.Contains(awaited); i++)
      {
        Thread.Sleep(50);
      }
      lock (Unit)
      {
        List<string> sent = new List<string>(Unit.Received);
        Unit.Received.Clear();
        return sent;
      }
    }

    // Runs what opens message boxes, answers each and returns their captions and texts.
    public List<string> Dialogs(Action action, DialogResult answer = DialogResult.OK)
    {
      List<string> seen = new List<string>();
      using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer())
      {
        closer.Interval = 100;
        closer.Tick += (sender, e) =>
        {
          foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(open => open != Form && open.Visible).ToList())
          {
            seen.Add(dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog));
            dialog.DialogResult = answer;
          }
        };
        closer.Start();
        action();
      }
      return seen;
    }

    // Lets the form's timers run for up to the given time, or until the condition holds.
    public void Pump(int milliseconds, Func<bool> until)
    {
      DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
      while (DateTime.Now < end && !until())
      {
        Application.DoEvents();
        Thread.Sleep(20);
      }
    }

    public void Dispose()
    {
      Form.Dispose();
      if (Unit != null)
      {
        Unit.Dispose();
      }
    }
  }
}
