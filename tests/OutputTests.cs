/*
 * Tests the output controls of Form1 over a LAN unit. Each action is checked by the command the
 * unit logs and by the colours, values or status text the form shows afterwards.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SweeperPro.Tests
{
  // Power, RF on and off, typed commands, ping.
  public class OutputTests
  {
    [Fact]
    public void PowerIsSentInQuarterDecibelStepsOnly()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();
        NumericUpDown power = driver.Get<NumericUpDown>("numericUpDownPower");
        // This drains the log up to the voltage query sent during connect, which keeps connect
        // traffic out of the checks below.
        driver.Sent("*SYSVOLTS?");

        // 7.25 is a whole number of quarter steps (29 × 0.25), so it is sent as set.
        power.Value = 7.25m;
        Assert.Contains("POWER 7.25", driver.Sent("POWER 7.25"));
        Assert.Equal(Color.LimeGreen, power.BackColor);

        // 7.1 / 0.25 = 28.4 is not a whole step, so POWER 7.1 must never be sent. The box is
        // expected to drop back to 0, so POWER 0 is what Sent waits for.
        power.Value = 7.1m;
        Assert.DoesNotContain("POWER 7.1", driver.Sent("POWER 0"));
        Assert.Equal(0m, power.Value);
        Assert.NotEqual(Color.LimeGreen, power.BackColor);
      }
    }

    [Fact]
    public void RfButtonsSwitchTheOutput()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();

        driver.Click("buttonRFON");
        Assert.Contains("OUTP:STAT ON", driver.Sent("OUTP:STAT ON"));
        Assert.Equal(Color.LightGreen, driver.Colour("buttonRFON"));

        driver.Click("buttonRFOFF");
        Assert.Contains("OUTP:STAT OFF", driver.Sent("OUTP:STAT OFF"));
        Assert.Equal(Color.DarkRed, driver.Colour("buttonRFOFF"));
        Assert.NotEqual(Color.LightGreen, driver.Colour("buttonRFON"));
      }
    }

    [Fact]
    public void TypedCommandsShowTheReplyAndResetDropsTheLink()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();

        // A fresh unit answers LIST:SIZE? with 0, which must end the status text. The command box
        // must be empty after sending.
        driver.Type("comboBoxCommand", "LIST:SIZE?");
        driver.Click("buttonSendCom");
        Assert.EndsWith(" 0", driver.Status);
        Assert.Equal("", driver.Text("comboBoxCommand"));

        driver.Type("comboBoxCommand", "*REV?");
        // Enter is raised as a key-up with Keys.Return and must send the command just as the
        // button does.
        driver.Raise("comboBoxCommand", "OnKeyUp", new KeyEventArgs(Keys.Return));
        Assert.EndsWith("Rev 3", driver.Status);

        // On the unit, *RST only rebuilds its channels and keeps the link open. The form is still
        // expected to drop the connection itself, clearing the unit box and disabling Send.
        driver.Type("comboBoxCommand", "*RST");
        driver.Click("buttonSendCom");
        Assert.Contains("*RST", driver.Sent("*RST"));
        Assert.Equal("", driver.Text("unitInfoBox"));
        Assert.False(driver.Get<Button>("buttonSendCom").Enabled);
      }
    }

    [Fact]
    public void DevicePictureSendsAPing()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();

        // The unit answers *PING? with PONG!, which must end the status text.
        driver.Click("pictureBox1");

        Assert.EndsWith("PONG!", driver.Status);
      }
    }
  }
}
