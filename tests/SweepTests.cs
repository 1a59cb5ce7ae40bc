/*
 * Tests sweep setup and running on Form1 against LAN units. Each check looks at the commands an
 * action sends and at how the form marks its boxes and buttons. Most tests first type the settings
 * that TypeDesignerSweep enters and drain the connect traffic with Sent. The channel tests pick
 * the supported model ending in X and choose firmware and channel count through ConnectLan's
 * arguments.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SweeperPro.Tests
{
  // Sweep mode, settings, saving, starting and aborting, channels, help.
  public class SweepTests
  {
    private static void TypeDesignerSweep(FormDriver driver)
    {
      // Setting Text raises each box's text-changed event, so the form recomputes step and time
      // after every assignment.
      driver.Type("textBoxSweepStart", "8000");
      driver.Type("textBoxSweepStop", "12000");
      driver.Type("textBoxSweepPoints", "11");
      driver.Type("textBoxSweepDwell", "500");
    }

    // The two-channel model that connectionStuff checks for.
    private static string TwoChannelModel(FormDriver driver)
    {
      // Array.Find returns the first name ending in X, or null if there is none. In that case
      // ConnectLan would fall back to its default model.
      return System.Array.Find(driver.Get<string[]>("deviceSupportList"), name => name.EndsWith("X"));
    }

    [Fact]
    public void ModeButtonsSwitchBetweenScanAndList()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();

        driver.Click("radioButtonModeList");
        Assert.Contains("SWE:MODE LIST", driver.Sent("SWE:MODE LIST"));
        Assert.True(driver.Get<RadioButton>("radioButtonModeList").Checked);
        Assert.True(driver.Get<GroupBox>("groupBoxList").Enabled);
        Assert.False(driver.Get<TextBox>("textBoxSweepStart").Visible);

        driver.Click("radioButtonModeScan");
        Assert.Contains("SWE:MODE SCAN", driver.Sent("SWE:MODE SCAN"));
        Assert.Equal(Color.LightGreen, driver.Colour("radioButtonModeScan"));
        Assert.False(driver.Get<GroupBox>("groupBoxList").Enabled);
        Assert.True(driver.Get<TextBox>("textBoxSweepStart").Visible);
      }
    }

    [Fact]
    public void EditedSettingsGiveStepAndRunTimeOrMarkTheBadBox()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();

        TypeDesignerSweep(driver);
        // The step is (12000 − 8000) / (11 − 1) = 400 MHz. The run time must read about 5.59 s, a
        // little above 11 × 500 = 5500 ms.
        Assert.Equal("400.0000 MHz", driver.Text("textBoxSweepStep"));
        Assert.Equal(" ~5.59 Sec", driver.Text("textBoxSweepTime"));
        // Salmon on the save button is expected while the edited settings have not been sent.
        Assert.Equal(Color.Salmon, driver.Colour("buttonSaveScan"));

        // A start of 5 is refused: the box turns tomato and the step box empties.
        driver.Type("textBoxSweepStart", "5");
        Assert.Equal(Color.Tomato, driver.Colour("textBoxSweepStart"));
        Assert.Equal("", driver.Text("textBoxSweepStep"));
      }
    }

    [Fact]
    public void SendSettingsReachesTheUnitOrReportsConfigErrors()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();
        TypeDesignerSweep(driver);
        driver.Sent("*SYSVOLTS?");

        driver.Click("buttonSaveScan");
        // The exact sequence shows the MHz values sent in Hz (8000 MHz = 8000000000 Hz), followed
        // by points, dwell, direction UP and INIT:CONT 0, in that order.
        List<string> sent = driver.Sent("INIT:CONT 0");
        Assert.Equal(new[] { "FREQ:START 8000000000HZ", "FREQ:STOP 12000000000HZ", "SWE:POINTS 11", "SWE:DWELL 500", "LIST:DIR UP", "INIT:CONT 0" }, sent);
        Assert.Equal(Color.LightGreen, driver.Colour("buttonSaveScan"));

        // A single point must be reported as a config error, and Start must then be disabled.
        driver.Type("textBoxSweepPoints", "1");
        driver.Click("buttonSaveScan");
        Assert.Contains("Config Errors!", driver.Status);
        Assert.Equal(Color.Tomato, driver.Colour("buttonSaveScan"));
        Assert.False(driver.Get<Button>("buttonStart").Enabled);
      }
    }

    [Fact]
    public void SaveNvmSendsTheSettingsThenSavesState()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();
        TypeDesignerSweep(driver);
        driver.Sent("*SYSVOLTS?");

        // The confirmation is answered Yes. The settings must go out before *SAVESTATE, which has
        // to be the last command logged.
        List<string> dialogs = driver.Dialogs(() => driver.Click("buttonSaveNVM"), DialogResult.Yes);

        Assert.StartsWith("Save Settings?: Save all current settings", Assert.Single(dialogs));
        List<string> sent = driver.Sent("*SAVESTATE");
        Assert.Equal("*SAVESTATE", sent[sent.Count - 1]);
        Assert.Contains("FREQ:START 8000000000HZ", sent);
        Assert.Contains("Sweep saved to device memory.", driver.Status);
      }
    }

    [Fact]
    public void SingleSweepEndsByItself()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();
        ProgressBar progress = driver.Get<ProgressBar>("progressBarSweep");

        // For INIT:IMM the unit only sets RF on and never reports an end, so the form must finish
        // a single sweep by itself. Pump runs the form's timers for up to 5 s until the bar is
        // back in blocks.
        driver.Click("buttonStart");
        Assert.Contains("INIT:IMM", driver.Sent("INIT:IMM"));
        Assert.Equal(ProgressBarStyle.Marquee, progress.Style);
        Assert.False(driver.Get<Button>("buttonStart").Enabled);

        driver.Pump(5000, () => progress.Style == ProgressBarStyle.Blocks);
        Assert.Equal(ProgressBarStyle.Blocks, progress.Style);
        Assert.True(driver.Get<Button>("buttonStart").Enabled);
        Assert.Equal(Color.LightGreen, driver.Colour("buttonRFON"));
      }
    }

    [Fact]
    public void AbortStopsTheSweep()
    {
      using (FormDriver driver = new FormDriver())
      {
        driver.ConnectLan();
        // A continuous sweep is chosen by typing into the combo box, so Abort is tested on a run
        // that does not end by itself.
        driver.Type("comboSweepMode", "Continuous");
        driver.Click("buttonStart");

        driver.Click("buttonAbort");

        // ABORT sets RF off on the unit. The form must then re-enable Start and the mode group and
        // show RF off.
        Assert.Contains("ABORT", driver.Sent("ABORT"));
        Assert.Equal(ProgressBarStyle.Blocks, driver.Get<ProgressBar>("progressBarSweep").Style);
        Assert.True(driver.Get<Button>("buttonStart").Enabled);
        Assert.True(driver.Get<GroupBox>("groupBoxMode").Enabled);
        Assert.Equal(Color.DarkRed, driver.Colour("buttonRFOFF"));
      }
    }

    [Fact]
    public void ChannelChoiceReadsThatChannelBack()
    {
      using (FormDriver driver = new FormDriver())
      {
        // Firmware above 14 is asked for its channel.
        var unit = driver.ConnectLan(TwoChannelModel(driver), null, "15.1", 2);
        Assert.True(driver.Get<GroupBox>("groupBoxChan").Visible);
        Assert.True(driver.Get<RadioButton>("radioButtonCH1").Checked);
        // Channel 2 is set up directly on the unit, which keeps separate settings for each
        // channel. The unit is then switched back to channel 1, so only the form's own CHANNEL 2
        // selects it.
        unit.Handle("CHANNEL 2");
        unit.Handle("POWER 3.5");
        unit.Handle("FREQ:START 1500MHZ");
        unit.Handle("CHANNEL 1");

        driver.Click("radioButtonCH2");

        Assert.Contains("CHANNEL 2", driver.Sent("CHANNEL 2"));
        Assert.Equal(Color.LightGreen, driver.Colour("radioButtonCH2"));
        // POWER 3.5 and a start of 1500 MHz exist only on channel 2, so seeing them proves the
        // form read that channel back.
        Assert.Equal(3.5m, driver.Get<NumericUpDown>("numericUpDownPower").Value);
        Assert.Equal("1500.00000", driver.Text("textBoxSweepStart"));
      }
    }

    [Fact]
    public void TwoChannelModelWithOldFirmwareIsWarnedAndAskedNoChannel()
    {
      using (FormDriver driver = new FormDriver())
      {
        // Firmware 14 is not above 14, so connect must show one warning and send no CHANNEL?
        // query.
        List<string> dialogs = driver.Dialogs(() => driver.ConnectLan(TwoChannelModel(driver), null, "14", 2));

        Assert.Equal(": Your device does not support sweeping or requires a firmware update!", Assert.Single(dialogs));
        // Waiting for the voltage query that connect sends makes the drained log cover the connect
        // traffic checked here.
        Assert.DoesNotContain("CHANNEL?", driver.Sent("*SYSVOLTS?"));
        Assert.False(driver.Get<GroupBox>("groupBoxChan").Visible);
      }
    }

    [Fact]
    public void HelpLinkShowsTheInstructions()
    {
      using (FormDriver driver = new FormDriver())
      {
        LinkLabel help = driver.Get<LinkLabel>("linkLabelHelp");

        // The link-clicked event is raised with the label's first link, and the instructions must
        // appear in a single dialog.
        List<string> dialogs = driver.Dialogs(() => driver.Raise("linkLabelHelp", "OnLinkClicked", new LinkLabelLinkClickedEventArgs(help.Links[0])));

        Assert.StartsWith("Sweeping Instructions:: Steps for sweeping:", Assert.Single(dialogs));
      }
    }
  }
}
