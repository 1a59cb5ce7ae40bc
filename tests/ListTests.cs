/*
 * Tests the list-mode controls of Form1 against a LAN unit. Each action is judged by the commands
 * the unit logged, read through FormDriver.Sent, and by the text and colours left on the form. The
 * helper returns a connected driver already in list mode. Any items passed to it sit on the unit
 * without the form having read them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SweeperPro.Tests
{
  // Saving, loading and resetting the frequency list, and its loaded count.
  public class ListTests
  {
    private static FormDriver ConnectInListMode(params string[] stored)
    {
      FormDriver driver = new FormDriver();
      driver.ConnectLan();
      driver.Click("radioButtonModeList");
      // Sent waits up to 40 × 50 ms = 2 s for SWE:MODE LIST and empties the log. After that, each
      // test sees only what its own actions cause, plus any LIST:ADD lines that Handle logs below.
      driver.Sent("SWE:MODE LIST");
      // Stored after the mode switch, which reads the list back, so the form has not seen them.
      foreach (string item in stored)
      {
        driver.Unit.Handle("LIST:ADD " + item);
      }
      return driver;
    }

    [Fact]
    public void SaveListSendsEachItemAndReadsTheCountBack()
    {
      using (FormDriver driver = ConnectInListMode())
      {
        // The items are separated by commas followed by spaces or a line break. The short units M
        // and H must go out as MHZ and HZ, and the unit's parseHz accepts all three resulting
        // forms.
        driver.Type("textBoxList", "1500M, 2GHZ,\r\n2500000000H");

        driver.Click("buttonSaveList");

        List<string> sent = driver.Sent("LIST:SIZE?");
        // The exact sequence shows the three items sent in order with nothing between them,
        // followed by the count query, which the unit answers with 3.
        Assert.Equal(new[] { "LIST:ADD 1500MHZ", "LIST:ADD 2GHZ", "LIST:ADD 2500000000HZ", "LIST:SIZE?" }, sent);
        Assert.Equal("3", driver.Text("textBoxLoaded"));
        Assert.Equal(Color.LimeGreen, driver.Colour("buttonSaveList"));
        Assert.True(driver.Get<Button>("buttonStart").Enabled);
      }
    }

    [Fact]
    public void ListOfOneItemIsNotReadyToSweep()
    {
      using (FormDriver driver = ConnectInListMode())
      {
        driver.Type("textBoxList", "1500M");

        driver.Click("buttonSaveList");

        // A saved list of a single item must count as a list error. A Start click after it must
        // send no INIT:IMM and leave the progress bar in blocks.
        Assert.Contains("LIST:ADD 1500MHZ", driver.Sent("LIST:SIZE?"));
        Assert.Equal(Color.Salmon, driver.Colour("textBoxLoaded"));
        Assert.Contains("List Errors :(", driver.Status);

        driver.Click("buttonStart");
        // Since INIT:IMM is expected never to arrive, Sent waits its full 2 s here before
        // returning.
        Assert.DoesNotContain("INIT:IMM", driver.Sent("INIT:IMM"));
        Assert.Equal(ProgressBarStyle.Blocks, driver.Get<ProgressBar>("progressBarSweep").Style);
      }
    }

    [Fact]
    public void BadListItemsAreReportedAndNothingIsSent()
    {
      using (FormDriver driver = ConnectInListMode())
      {
        // Each bad item gets its own dialog, numbered from 0: 5 is an invalid item, while 99G and
        // ABCD are bad frequencies. The valid 1500M is not sent either.
        driver.Type("textBoxList", "5,99G,ABCD,1500M");

        List<string> dialogs = driver.Dialogs(() => driver.Click("buttonSaveList"));

        Assert.Equal(new[] { ": Invalid Item #0:  5", ": Bad Freq #1:  99G", ": Bad Freq #2:  ABCD" }, dialogs);
        // Received is read without waiting, since nothing is expected. It starts empty because no
        // items were stored and Sent cleared the log.
        Assert.Empty(driver.Unit.Received);
        Assert.Equal(Color.Tomato, driver.Colour("buttonSaveList"));
        Assert.Contains("List Save Error :(", driver.Status);
      }
    }

    [Fact]
    public void LoadListShowsTheUnitsList()
    {
      using (FormDriver driver = ConnectInListMode("1500MHZ", "2GHZ"))
      {
        driver.Click("buttonLoadList");

        // The unit answers LIST? with every stored frequency in Hz, joined by commas. The form
        // must show that reply unchanged.
        Assert.Equal("1500000000HZ,2000000000HZ", driver.Text("textBoxList"));
      }
    }

    [Fact]
    public void ResetListClearsTheUnitsList()
    {
      using (FormDriver driver = ConnectInListMode("1500MHZ", "2GHZ"))
      {
        // The count is read first so the form knows of the two stored items before Clear takes
        // them to zero and disables Start.
        driver.Click("textBoxLoaded");

        driver.Click("buttonClearList");

        Assert.Contains("LIST:CLEAR", driver.Sent("LIST:CLEAR"));
        Assert.Equal("0", driver.Text("textBoxLoaded"));
        Assert.False(driver.Get<Button>("buttonStart").Enabled);
      }
    }

    [Fact]
    public void ClickingTheLoadedCountReadsItAgain()
    {
      using (FormDriver driver = ConnectInListMode("1500MHZ", "2GHZ"))
      {
        // The form learns of the two items only through this click, since they were stored after
        // it last read the list.
        driver.Click("textBoxLoaded");

        Assert.Equal("2", driver.Text("textBoxLoaded"));
        Assert.Equal(Color.LimeGreen, driver.Colour("textBoxLoaded"));
      }
    }
  }
}
