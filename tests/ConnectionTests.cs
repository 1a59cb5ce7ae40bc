/*
 * Checks the main window's connection flow through FormDriver, which builds Form1, raises its
 * control events and reads its private fields by reflection. Most tests connect either to a
 * SignalGenerator unit that ConnectLan starts on a fresh loopback address, or to the unit behind
 * /dev/ttyUSB0. They then read back control text, colours and the status strip. Tests run one at a
 * time because FormDriver's assembly attribute turns off parallel runs. That matters here, since
 * one test rewrites the default route and the serial unit is shared. Disposing each driver closes
 * the form and any unit it started.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace SweeperPro.Tests
{
  // The window, Search, picking an entry, connecting, refusing, the watchdog.
  public class ConnectionTests
  {
    [Fact]
    public void MainWindowShowsVersionAndPorts()
    {
      using (FormDriver driver = new FormDriver())
      {
        // Right after FormDriver shows the form, with no click, the combo box must list exactly
        // the names SerialPort.GetPortNames gives, in the same order.
        Assert.Equal("V5.16", driver.Text("labelVersion"));
        Assert.Equal(SerialPort.GetPortNames(), driver.Get<ComboBox>("comboBoxCOM").Items.Cast<string>().ToArray());
      }
    }

    [Fact]
    public void SearchListsAndSelectsTheUnit()
    {
      using (FormDriver driver = new FormDriver())
      {
        // Only the unit that run.sh starts can answer the Search broadcast, because ConnectLan
        // builds its units with answerSearch false and so never opens the UDP listener on them.
        driver.Click("buttonSearch");

        Assert.Equal(FormDriver.ScriptUnitAddress, driver.Get<ComboBox>("comboBoxCOM").SelectedItem);
        Assert.Equal(Color.LightBlue, driver.Colour("comboBoxCOM"));
        Assert.True(driver.Get<Button>("buttonConnect").Enabled);
      }
    }

    [Fact]
    public void SearchWithoutANetworkFindsNothing()
    {
      using (FormDriver driver = new FormDriver())
      {
        // Deleting the default route takes the network away for this one click. The finally block
        // puts the route back even if the click throws, because later tests still need Search to
        // work.
        Process.Start("ip", "route del default dev lo").WaitForExit();
        try
        {
          driver.Click("buttonSearch");
        }
        finally
        {
          Process.Start("ip", "route add default dev lo").WaitForExit();
        }

        // With nothing found, the list must hold the serial ports and nothing else, and Connect
        // must stay disabled.
        Assert.Equal(SerialPort.GetPortNames(), driver.Get<ComboBox>("comboBoxCOM").Items.Cast<string>().ToArray());
        Assert.False(driver.Get<Button>("buttonConnect").Enabled);
      }
    }

    [Fact]
    public void PickingAnEntryResetsAndEnablesConnect()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();
        Assert.Equal(Color.LimeGreen, driver.Colour("unitInfoBox"));

        // Setting SelectedIndex in code raises the selection-changed event just as a user's pick
        // would. The form must then drop the live LAN connection: the unit box clears and power is
        // disabled.
        driver.Get<ComboBox>("comboBoxCOM").SelectedIndex = 0;

        Assert.Equal("", driver.Text("unitInfoBox"));
        Assert.False(driver.Get<NumericUpDown>("numericUpDownPower").Enabled);
        Assert.True(driver.Get<Button>("buttonConnect").Enabled);
      }
    }

    [Fact]
    public void ConnectOverLanReadsTheUnitBack()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();

        // UnitDetails matches the revision 3, serial 1234 and firmware 6.12 that ConnectLan gives
        // every unit it starts.
        Assert.Equal(driver.Model() + FormDriver.UnitDetails, driver.Text("unitInfoBox"));
        // ConnectLan defaults to generation 2 with INTLOCK, which must show as Locked (INT). Start
        // and stop are the unit's defaults of 2000000000 and 4000000000 Hz, shown in MHz with five
        // decimals.
        Assert.Equal("Locked (INT)", driver.Text("textBoxRef"));
        Assert.True(driver.Get<RadioButton>("radioButtonModeScan").Checked);
        Assert.Equal("2000.00000", driver.Text("textBoxSweepStart"));
        Assert.Equal("4000.00000", driver.Text("textBoxSweepStop"));
        Assert.Equal("100", driver.Text("textBoxSweepDwell"));
        Assert.Equal(Color.DarkRed, driver.Colour("buttonRFOFF"));
        // Volts is the unit's default of 5.02, and the form must show it with a VDC suffix.
        Assert.Equal("5.02 VDC", driver.Text("textBoxVoltage"));
      }
    }

    [Fact]
    public void AUnitThatDropsTheLanLinkResetsTheForm()
    {
      using (FormDriver driver = new FormDriver())
      {
        // Disposing the returned unit stops its listener and closes the server end of the link,
        // while the form still holds its client.
        driver.ConnectLan().Dispose();

        // The first write after the drop still goes out; the second one fails.
        driver.Click("buttonRFON");
        driver.Click("buttonRFON");

        Assert.Contains("TCP ERROR!", driver.Status);
        Assert.Equal("", driver.Text("unitInfoBox"));
        Assert.Null(driver.Get<TcpClient>("myGlobalTCPclient"));
      }
    }

    /// <summary>
    /// Each row builds the unit with a reference generation and a status string, then checks the
    /// text the form shows in the reference box. The unit answers *REFFREQ? and SYSREF FREQ? with
    /// 10MHZ for generation 1 and 100MHZ for generation 2.
    /// </summary>
    [Theory]
    [InlineData(1, "INTLOCK", "Internal")]
    [InlineData(1, "EXTLOCK", "External")]
    [InlineData(1, "FREE", "None!")]
    [InlineData(2, "MISSING", "Missing REF")]
    public void ReferenceBoxFollowsTheReferenceGeneration(int generation, string status, string shown)
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan(referenceGeneration: generation, referenceStatus: status);

        Assert.Equal(shown, driver.Text("textBoxRef"));
      }
    }

    [Fact]
    public void ConnectOverSerialReadsTheUnitBackAndRefusesASilentPort()
    {
      using (FormDriver driver = new FormDriver())
      {
        // /dev/ttyUSB0 reaches the run.sh unit. /dev/ttyUSB1 gives no answer, so connecting to it
        // must mark the port red and clear the unit box.
        driver.ConnectSerial("/dev/ttyUSB0");

        Assert.Equal(driver.Model() + FormDriver.UnitDetails, driver.Text("unitInfoBox"));
        Assert.Equal("Locked (INT)", driver.Text("textBoxRef"));
        Assert.True(driver.Get<RadioButton>("radioButtonModeScan").Checked);

        driver.ConnectSerial("/dev/ttyUSB1");

        Assert.Contains("BAD Port!", driver.Status);
        Assert.Equal(Color.Red, driver.Colour("comboBoxCOM"));
        Assert.Equal("", driver.Text("unitInfoBox"));

        // A port name typed by hand, with none picked from the list.
        driver.Get<ComboBox>("comboBoxCOM").Items.Clear();
        // Clearing the items leaves no SelectedItem, so Connect has to fall back to the text typed
        // into the combo box.
        driver.Type("comboBoxCOM", "/dev/ttyUSB0");
        driver.Click("buttonConnect");
        Assert.Equal(driver.Model() + FormDriver.UnitDetails, driver.Text("unitInfoBox"));
      }
    }

    [Theory]
    [InlineData(null, "UNKNOWN1", "is not supported by this application, please visit")]
    [InlineData("Other Labs", null, "Manufacturer [Other Labs] devices are not supported")]
    public void UnsupportedUnitIsRefused(string maker, string model, string message)
    {
      using (FormDriver driver = new FormDriver())
      {
        // Dialogs answers each message box with OK and returns its caption and text, and exactly
        // one box is expected. A null model or maker makes ConnectLan use the form's own second
        // model or maker, so each row changes only one of the two.
        var dialogs = driver.Dialogs(() => driver.ConnectLan(model, maker));

        Assert.Contains(message, Assert.Single(dialogs));
        Assert.Equal(Color.Tomato, driver.Colour("unitInfoBox"));
        Assert.False(driver.Get<NumericUpDown>("numericUpDownPower").Enabled);
      }
    }

    [Fact]
    public void SerialWatchdogFillsTemperatureAndVoltageAndResetsOnAClosedPort()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectSerial("/dev/ttyUSB0");
        // The voltage box is cleared first, which proves that the tick fills it in and the connect
        // does not.
        driver.Type("textBoxVoltage", "");

        // OnTick is invoked by reflection, so the check runs at once instead of waiting for the
        // timer's interval.
        driver.Raise("timerMonitor", "OnTick", System.EventArgs.Empty);

        Assert.Equal("35.5 °C", driver.Text("textBoxTemperature"));
        Assert.Equal(Color.LimeGreen, driver.Colour("textBoxTemperature"));
        Assert.Equal("5.02 VDC", driver.Text("textBoxVoltage"));
        Assert.Equal(Color.LimeGreen, driver.Colour("textBoxVoltage"));

        // Closing the form's own serial port makes the next tick fail, and that failure must reset
        // the form and stop the timer.
        driver.Get<SerialPort>("connectedPort").Close();
        driver.Raise("timerMonitor", "OnTick", System.EventArgs.Empty);

        Assert.Equal("", driver.Text("unitInfoBox"));
        Assert.False(driver.Get<System.Windows.Forms.Timer>("timerMonitor").Enabled);
      }
    }

    [Fact]
    public void ClickingVoltageAndTemperatureReadsThemAgain()
    {
      using (FormDriver driver = new FormDriver())
      {
        var unit = driver.ConnectLan();
        // These values are changed on the unit after connecting, so only a fresh query can show
        // them. 4.5 V is expected in orange and 61 °C in yellow, not the green given to 5.02 V and
        // 35.5 °C.
        unit.Volts = "4.5";
        unit.TempC = "61";

        driver.Click("textBoxVoltage");
        driver.Click("textBoxTemperature");

        Assert.Equal("4.5 VDC", driver.Text("textBoxVoltage"));
        Assert.Equal(Color.Orange, driver.Colour("textBoxVoltage"));
        Assert.Equal("61 °C", driver.Text("textBoxTemperature"));
        Assert.Equal(Color.Yellow, driver.Colour("textBoxTemperature"));
      }
    }
  }
}
