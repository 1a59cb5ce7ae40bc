/*
 * Controls a signal generator over a serial port or TCP from a Windows form. It finds units,
 * connects, reads their state, and sends power, sweep and frequency-list settings as text
 * commands. Every device exchange goes through executeCommandAuto or sendCommand, which choose the
 * LAN or serial path from globalIsTCPlink; each reply is one line with its line ending stripped.
 * Connecting runs getUnitInfoString to match the model against the parallel per-model tables, then
 * connectionStuff, which sets limits from those tables and queries reference, channel, mode, power
 * and RF state before starting the one-second watchdog. The requestUnit* methods copy device state
 * into the controls, whose change handlers rerun sweepCalculate; Send Settings, Save List and
 * Start then write back to the device, and lostDeviceResetApp is the common teardown after a
 * failure.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace SigGenV1
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Shown in labelVersion and in the about message.
    /// </summary>
    private const String MY_APP_VERSION = "5.16";
    
    /// <summary>
    /// Baud rate for both the probe in testPort and the connection it returns; 8 data bits, no
    /// parity, one stop bit.
    /// </summary>
    private const int RFGENBAUD = 115200;
    /// <summary>
    /// Pause in ms between serial commands in waitAbit and getUnitInfoString; LAN links use
    /// COMMAND_DELAY_TIME_LAN, which is also the poll step in UDPlan.
    /// </summary>
    private const int COMMAND_DELAY_TIME = 35;
    private const int COMMAND_DELAY_TIME_LAN = 100;
    /// <summary>
    /// Pause in ms after each serial LIST:ADD in scanListSavePoints; LAN links wait 30 ms instead.
    /// </summary>
    private const int COMMAND_DELAY_LISTADD = 5;
    
    /// <summary>
    /// Cleared the first time *SYSVOLTS? returns something that is not a number; getMyUSBvoltage
    /// then stops asking, and nothing in this class sets it back.
    /// </summary>
    private bool voltSensorLoaded = true;
    /// <summary>
    /// Values of globalSystemMode. While the mode is still 0, listModeIsReady returns true and
    /// scanModeIsReady returns false.
    /// </summary>
    private const int SYSTEM_MODE_LIST = 1;
    private const int SYSTEM_MODE_SCAN = 2;
    /// <summary>
    /// Smallest dwell in ms that the dwell validators and the scan checks accept.
    /// </summary>
    private const Byte SWEEP_PLLDWELL = 5;
    /// <summary>
    /// Accepted point counts run from 2 up to this value.
    /// </summary>
    private const int SWEEP_POINTS_MAX = 10000;
    private const int SWEEP_DWELL_MS_MAX = 10000;
    /// <summary>
    /// Only triggers a warning; scanListSavePoints still sends every item beyond this count.
    /// </summary>
    private const int LIST_ITEMS_MAX = 100;

    /// <summary>
    /// Character budget for statusBarAdd before the strip is cleared.
    /// </summary>
    private const int STATUSBARCOUNT = 90;       //Longest string in our Status Bar
    /// <summary>
    /// Read timeout in ms, applied to the TCP stream on every LAN exchange and to the serial port
    /// after every serial write.
    /// </summary>
    private const int SERIAL_TIMEOUT = 1000;            //Read/Write default timeouts for COM port and LAN

    /// <summary>
    /// Chooses LAN or serial in every send path and in isConnected; COMbutton_Click sets it from
    /// whether the chosen entry contains a dot.
    /// </summary>
    private Boolean globalIsTCPlink = false;
    /// <summary>
    /// Open serial connection; it is non-null only after testPort received the PONG reply.
    /// isConnected tests it on serial links.
    /// </summary>
    private SerialPort connectedPort = null;
    private int globalDeviceHardwareRev = 0;
    private const int tempLimit = 65;               //over this temp is bad
    private const int tempCold = 20;                //under this temp is cold
    private String globalDeviceModel = "";
    private int globalUnitSerial = 0;
    private float globalDeviceFirmware = 0;
    /// <summary>
    /// Cleared when *TEMPC? returns a non-number, after which getMyTemperature skips the query.
    /// </summary>
    private bool globalGetTempEnabled = true;
    /// <summary>
    /// Prefix that the first field of the *IDN? reply must start with.
    /// </summary>
    private String globalUnitIdentify = "DS Instruments";
    /// <summary>
    /// Supported model names. A model's position here becomes globalDeviceIndex, which indexes the
    /// five tables that follow, so all six arrays must keep the same order and length (14 entries
    /// each).
    /// </summary>
    private String[] deviceSupportList = {
      "SG6000PRO",
      "SG12000PRO",
      "SG4400L",
      "SG12000",
      "SG22000PRO",
      "SG30000PRO",
      "SG30000L",
      "SG40000L",
      "SG22000L",
      "SG6000X",
      "SG40000PRO",
      "SG12000L",
      "SG6000L",
      "SG6000F"
    };

    /// <summary>
    /// Lowest frequency per model in MHz; parseFreq and verifySweepFrequency compare MHz values
    /// against it.
    /// </summary>
    private int[] deviceMinFreqList = {
      20,
      20,
      24,
      24,
      20,
      20,
      20,
      25000,
      20,
      24,
      100,
      24,
      24,
      24
    };
    /// <summary>
    /// Highest frequency per model in MHz, at the same index as deviceSupportList.
    /// </summary>
    private int[] deviceMaxFreqList = {
      7100,
      14000,
      4400,
      12000,
      24000,
      30000,
      30000,
      40000,
      23000,
      6000,
      40000,
      12000,
      6000,
      6000
    };

    /// <summary>
    /// Lowest power per model, used as numericUpDownPower.Minimum.
    /// </summary>
    private int[] deviceMinPowerList = {
      -50,
      -45,
      -45,
      -20,
      -30,
      -45,
      -20,
      -19,
      -21,   //SG22000L
      -21,
      -19,
      -25,    //SG12000L
      -23,
      -25
    };
    /// <summary>
    /// Highest power per model, used as numericUpDownPower.Maximum.
    /// </summary>
    private int[] deviceMaxPowerList = {
      17,
      15,
      10,
      10,
      15,
      15,
      10,
      13,
      10,       //SG22000L
      10,
      13,
      13,     //SG12000L
      15,
      13
    };
    /// <summary>
    /// Power step per model, used as the up-down increment; sendPowerLevel separately accepts only
    /// multiples of 0.25.
    /// </summary>
    private float[] deviceStepSizeList = {
      0.25f,
      0.25f,
      0.5f,
      0.5f,
      0.5f,
      0.5f,
      0.5f,
      0.5f,
      0.5f,      //SG22000L
      0.5f,
      0.5f,
      0.5f,   //SG12000L
      0.5f,
      0.25f
   };

    /// <summary>
    /// Index into the model tables; stays -1 until getUnitInfoString finds the model in
    /// deviceSupportList.
    /// </summary>
    private int globalDeviceIndex = -1;

    /// <summary>
    /// Per-channel running flags, accessed only through getSweepingIsActive and
    /// setSweepingIsActive, which both map channel 0 to CH1.
    /// </summary>
    private bool globalSweepingIsActiveCH1 = false;               //are we currently sweeping?
    private bool globalSweepingIsActiveCH2 = false;               //are we currently sweeping?

    /// <summary>
    /// Set to 0 when the unit answers CHANNEL? with anything other than 1 or 2.
    /// </summary>
    private int globalSelectedChannel = 0;            //1 or 2

    private int globalSystemMode = 0;                 //The current sweep mode: SCAN(2) or LIST(1)
    private Byte globalReferenceGeneration = 0;       //1 = 10MHz old version, 2 = 100MHz

    #region sweep parameters               
    /// <summary>
    /// Values last validated by sweepCalculate and sent by sweepScanSave. Start and stop are in Hz
    /// and dwell in ms; sweepContinuous is 0 for single, 1 for continuous and -1 when the combo
    /// text is neither.
    /// </summary>
    private int sweepPoints = 0;
    private int sweepDwell = 100;
    private long sweepStartHz = 0;
    private long sweepStopHz = 0;
    private int sweepContinuous = 0;
    private String sweepDir = "";
    #endregion

    private TcpClient myGlobalTCPclient;
    /// <summary>
    /// Shared state for testTCPconnection. CallBackMethod writes these static fields on the connect
    /// callback, and they are read after TimeoutObject is signalled.
    /// </summary>
    private static Exception socketexception;
    private static bool IsConnectionSuccessful = false;
    private static ManualResetEvent TimeoutObject = new ManualResetEvent(false);

    /// <summary>
    /// Number of characters shown in the status strip since it was last cleared.
    /// </summary>
    private int statusBarCharCounter = 0;

    public Form1()
    {
      this.InitializeComponent();
      // Sets en-US so that float parsing and number formatting use a period as the decimal
      // separator whatever the machine locale, for replies like 5.02 and commands like POWER
      // -12.25.
      Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
      // Puts every control into its disconnected state before the port list is filled.
      lostDeviceResetApp();
      // Lists serial ports only; LAN units are added later by Search.
      getPorts();
      labelVersion.Text = "V"+MY_APP_VERSION;
    }

    private void buttonReload_Click(object sender, EventArgs e)
    {
      searchAndLoad();
    }

    private void searchAndLoad()
    {
      // Wait cursor because UDPlan can block for about 2 s.
      Cursor.Current = Cursors.WaitCursor;
      comboBoxCOM.Items.Clear();
      comboBoxCOM.Text = "";
      lostDeviceResetApp();
      comboBoxCOM.BackColor = Color.Empty;
      getPorts();
      // Appends the addresses of LAN units after the serial ports; any reply selects the last
      // address found, replacing a serial selection.
      UDPlan();
      Cursor.Current = Cursors.Arrow;
    }

    //send a command and get a response (LAN) .TRIM \n
    private String sendLanGetResponse(String myCommand, bool waitAndRead)
    {
      // Returns an empty string when there is no link, when no read was requested, or when an
      // error occurs.
      String myResponse = String.Empty;

      if (isConnected())
      {
        try
        {
          // Commands end in a single LF; replies are stripped of a trailing CR LF below.
          Byte[] myBytesCommand = Encoding.ASCII.GetBytes(myCommand + "\n");
          NetworkStream tcpStream = myGlobalTCPclient.GetStream();

          tcpStream.ReadTimeout = SERIAL_TIMEOUT;
          tcpStream.Write(myBytesCommand, 0, myBytesCommand.Length);
          if (waitAndRead)
          {
            myBytesCommand = new Byte[2048];
            // A single Read takes whatever has arrived, up to 2048 bytes; the reply is not
            // assembled from several reads.
            int i = tcpStream.Read(myBytesCommand, 0, myBytesCommand.Length);
            myResponse = Encoding.ASCII.GetString(myBytesCommand, 0, i);
            if (myResponse.Length > 1 && myResponse.EndsWith("\r\n"))
            {
              myResponse = myResponse.Substring(0, myResponse.Length - 2);
            }
          }
        }
        catch (System.Exception)
        {
          // Any socket error or read timeout tears the link down, so later calls see isConnected
          // false and return empty strings.
          lostDeviceResetApp();
          waitAbit();
          statusBarAdd("TCP ERROR!");
        }
      }

      return myResponse;
    }

    private void waitAbit()
    {
      // Pause between dependent commands: 100 ms on LAN, 35 ms on serial.
      if (globalIsTCPlink)
      {
        Thread.Sleep(COMMAND_DELAY_TIME_LAN);
      }
      else
      {
        Thread.Sleep(COMMAND_DELAY_TIME);
      }
    }

    //ethernet personality connect
    public void openTcpConnection(string serverIP)
    {
      try
      {
        statusBarAdd("Open TCP...");
        // testTCPconnection throws on timeout or connect failure; this catch turns that into a
        // null client.
        myGlobalTCPclient = testTCPconnection(serverIP);
      }
      catch (System.Exception)
      {
        myGlobalTCPclient = null;
        statusBarAdd("Connect Failure!");
      }

      if (myGlobalTCPclient != null)
      {
        statusBarAdd("Connected!");
      }
    }

    private Boolean isLanDevice()
    {
      return globalIsTCPlink;
    }

    public void killTcpConnection()
    {
      if (myGlobalTCPclient != null)
      {
        // A link the device dropped has no stream left to close.
        if (myGlobalTCPclient.Connected)
        {
          myGlobalTCPclient.GetStream().Close();
        }
        myGlobalTCPclient.Close();
        myGlobalTCPclient = null;
      }
    }


    //ping the device to connecto it...
    public static TcpClient testTCPconnection(string serverIP)
    {
      // Resets the shared signal and error before each attempt so results from an earlier attempt
      // are not seen.
      TimeoutObject.Reset();
      socketexception = null;

      // TCP port that the command link connects to.
      int serverPort = 10001;

      TcpClient tcpclient = new TcpClient();

      tcpclient.BeginConnect(serverIP, serverPort,
                                new AsyncCallback(CallBackMethod), tcpclient);

      // Waits 2 s for CallBackMethod to signal. A signal means the attempt finished, either way,
      // and IsConnectionSuccessful tells which.
      if (TimeoutObject.WaitOne(2000, false))
      {
        if (IsConnectionSuccessful)
        {
          // Sets 5 ms client timeouts; sendLanGetResponse then sets a 1000 ms read timeout on the
          // stream before each exchange.
          tcpclient.SendTimeout = 5;
          tcpclient.ReceiveTimeout = 5;
          return tcpclient;
        }
        else
        {
          // Closes the client and rethrows the error captured by the callback. The caller turns any
          // exception into a null client.
          tcpclient.Close();
          throw socketexception;
        }
      }
      else
      {
        tcpclient.Close();
        throw (new TimeoutException("TimeOut Exception"));
      }
    }

    /// <summary>
    /// Runs when the asynchronous connect completes. EndConnect raises any connect error, which is
    /// stored for testTCPconnection to rethrow, and the finally block always signals so the waiting
    /// thread wakes.
    /// </summary>
    private static void CallBackMethod(IAsyncResult asyncresult)
    {
      try
      {
        IsConnectionSuccessful = false;
        TcpClient tcpclient = asyncresult.AsyncState as TcpClient;

        // Skips EndConnect when the client no longer has a socket.
        if (tcpclient.Client != null)
        {
          tcpclient.EndConnect(asyncresult);
          IsConnectionSuccessful = true;
        }
      }
      catch (System.Exception ex)
      {
        IsConnectionSuccessful = false;
        socketexception = ex;
      }
      finally
      {
        TimeoutObject.Set();
      }
    }


    //UDP HELLO packet scan
    private void UDPlan()
    {
      // Broadcasts a 4-byte query to UDP port 30718 and lists the source address of each reply in
      // comboBoxCOM.
      int returnPort = 30718;
      var udpClient = new UdpClient();
      string answer = "";
      int packetCounter = 0;
      var endPoint = new IPEndPoint(IPAddress.Broadcast, returnPort);
      byte[] myPacket = new byte[] { 0x00, 0x00, 0x00, 0xF6 };       //000000F6 => 0.0.0.246

      try
      {
        udpClient.Send(myPacket, myPacket.Length, endPoint);
        var endPointAny = new IPEndPoint(IPAddress.Any, 0);

        int counter = 0;
        // Polls every 100 ms for up to 20 rounds, about 2 s, until a first reply is queued.
        while (udpClient.Available == 0 && counter++ < 20)
        {
               //wait up to 2 seconds at 100ms each
               Thread.Sleep(COMMAND_DELAY_TIME_LAN);
        }


         // Reads only datagrams already queued, at most 32, adding each sender's address once.
         while (udpClient.Available > 0 && packetCounter++ < 32)
         {
          // Receive overwrites endPoint with the sender's address, and that address is what gets
          // listed.
          Byte[] receiveBytes = udpClient.Receive(ref endPoint);

          answer = endPoint.Address.ToString();
          if (!comboBoxCOM.Items.Contains(answer))
          {
            comboBoxCOM.Items.Add(answer);
          }
        }

        // After at least one reply the last address read is selected. When that changes the index,
        // COMselectBox_SelectedIndexChanged resets the app and clears the color first, so Connect
        // and the blue color are set after it.
        if (packetCounter > 0)
        {
          comboBoxCOM.SelectedItem = answer;
          this.buttonConnect.Enabled = true;
          this.comboBoxCOM.BackColor = Color.LightBlue;
        }
      }
      catch (SocketException)
      {
        // No network, or an error reply to the broadcast: no unit is listed.
        statusBarAdd("Search Failure!");
      }

      // Runs after both the success path and a caught SocketException.
      udpClient.Close();
    }


    //COM PORTS
    private void getPorts()
    {
      string[] ports = SerialPort.GetPortNames();
      for (int i = 0; i < ports.Length; i++)
      {
        comboBoxCOM.Items.Add(ports[i]);
      }
      // With exactly one port it is selected, and the selection handler enables Connect.
      if (ports.Length == 1)
      {
        comboBoxCOM.SelectedIndex = 0;
      }
      // Salmon marks that no serial port exists; LAN units can still be found by Search.
      if (ports.Length == 0)
      {
        this.comboBoxCOM.BackColor = Color.Salmon;
      }

    }

    //kill the connection to the RF generator
    private void killPort()
    {
      // Closes and disposes the port, then nulls it so isConnected reports false on serial links.
      if (connectedPort != null)
      {
        connectedPort.Close();
        connectedPort.Dispose();
        connectedPort = null;
      }
    }

    //reset the application
    private void lostDeviceResetApp()
    {
      // Stops the watchdog first so it does not poll during or after teardown; connectionStuff
      // restarts it.
      timerMonitor.Enabled = false;
      killPort();
      killTcpConnection();
      comboBoxCommand.Enabled = false;
      buttonSendCom.Enabled = false;
      // When these indexes change, the combos' TextChanged handlers rerun sweepCalculate and mark
      // Send Settings salmon.
      comboSweepMode.SelectedIndex = 0;
      comboSweepDir.SelectedIndex = 0;
      unitInfoBox.Text = "";
      unitInfoBox.BackColor = Color.Empty;
      textBoxRef.Text = "";
      textBoxRef.BackColor = Color.Empty;
      groupBoxMode.Enabled = false;
      numericUpDownPower.BackColor = Color.Empty;
      groupBoxScan.Enabled = false;
      groupBoxList.Enabled = false;
      radioButtonModeScan.Checked = false;
      radioButtonModeList.Checked = false;
      radioButtonModeScan.BackColor = Color.Empty;
      radioButtonModeList.BackColor = Color.Empty;
      buttonRFOFF.Enabled = false;
      buttonRFOFF.BackColor = Color.Empty;
      buttonRFON.BackColor = Color.Empty;
      buttonRFON.Enabled = false;
      numericUpDownPower.Enabled = false;
      unitInfoBox.Text = "";
      unitInfoBox.BackColor = Color.Empty;
      buttonSendCom.Enabled = false;
      textBoxSweepDwell.BackColor = Color.Empty;
      textBoxVoltage.BackColor = Color.Empty;
      textBoxVoltage.Text = "";
      progressBarSweep.Enabled = false;
      progressBarSweep.Style = ProgressBarStyle.Blocks;
      textBoxSweepPoints.BackColor = Color.Empty;
      textBoxSweepStart.BackColor = Color.Empty;
      textBoxSweepStop.BackColor = Color.Empty;
    }

    //test port and check for a pong response
    SerialPort testPort(string portName)
    {
      // Opens the named port, sends *PING? and waits 250 ms for a line. Returns the open port only
      // when the reply is exactly PONG! followed by CR; otherwise it closes the port and returns
      // null.
      SerialPort rfSerialTest = new SerialPort(portName, RFGENBAUD, Parity.None, 8, StopBits.One);
      if (!rfSerialTest.IsOpen)
      {
        try
        {
          rfSerialTest.Open();
          rfSerialTest.WriteLine("*PING?");
          rfSerialTest.ReadTimeout = 250;
          String pingResponse = rfSerialTest.ReadLine();
          Console.WriteLine(pingResponse);
          // ReadLine stops at LF and leaves the device's CR on the reply, which is why the
          // comparison includes CR.
          if (!pingResponse.Equals("PONG!\r"))
          {
            rfSerialTest.Close();
            rfSerialTest = null;
          }
        }
        catch (System.Exception)
        {
          rfSerialTest.Close();
          rfSerialTest = null;
        }
      }

      return rfSerialTest;
    }


    //Actually try to talk to the RF Generator, connect to it if we can
    private bool isConnected()
    {
      // Only checks that a link object exists. A dead link shows up at the next failing exchange
      // or, on serial, at the watchdog.
      if (!globalIsTCPlink)
      {
        return connectedPort != null;
      }
      else
      {
        return myGlobalTCPclient != null;
      }
    }

    //Connect button clicked now
    private void COMbutton_Click(object sender, EventArgs e)
    {
      // Entries shorter than two characters are ignored. An entry containing a dot is treated as
      // an IP address; anything else is treated as a serial port name.
      if (comboBoxCOM.Text.Length > 1)
      {
        if (comboBoxCOM.Text.Contains("."))
        {
          globalIsTCPlink = true;       //IP Address!
          killTcpConnection();
          openTcpConnection(comboBoxCOM.Text);
          waitAbit();
          // On LAN, identification and connectionStuff each run only after the step before them
          // succeeded: first the ping, then getUnitInfoString.
          if (sendLanGetResponse("*PING?",true).Equals("PONG!"))
          {
            waitAbit();
            if (getUnitInfoString())
            {
              waitAbit();
              connectionStuff();
            }
          }

        }
        else
        {
          globalIsTCPlink = false;       //COM Port!
          killPort();
          // testPort returns null unless the port answers the ping, and isConnected then reports
          // false.
          connectedPort = testPort(comboBoxCOM.Text);
          if (isConnected()) //a connected port - device was found
          {
            if (getUnitInfoString())
            {
              connectionStuff();
            }
            else
            {
              // An unsupported or unreadable unit closes the port again.
              killPort();
            }
          }
          else
          {
            lostDeviceResetApp();
            statusBarAdd("BAD Port!");
            comboBoxCOM.BackColor = Color.Red;
          }
        }
      }
    }

    //Get the id string from the device and check if it is supported
    private Boolean getUnitInfoString()
    {
      // Reads *IDN? and *REV?. The unit is accepted only if the ID has four comma fields, a maker
      // prefix matching globalUnitIdentify and a model found in deviceSupportList; on success the
      // model, serial and firmware globals are set and the method returns true.
      Thread.Sleep(COMMAND_DELAY_TIME);
      String tempString = "";
      string myRevString = "";
      try
      { 

        tempString = executeCommandAuto("*IDN?", true, false);
        Thread.Sleep(COMMAND_DELAY_TIME);

        myRevString = executeCommandAuto("*REV?", true, false);
        // A reply of Rev 3 gives 3; an unparsable reply leaves 0.
        Int32.TryParse(myRevString.Replace("Rev ",""), out globalDeviceHardwareRev);

        // Tomato marks failure, and only the success path below turns the box green.
        unitInfoBox.BackColor = Color.Tomato;
        unitInfoBox.Text = tempString;

        //format: manufacturer,model,serial,firmware

        if (tempString.Length > 10)
        {
          String[] tempPieces = tempString.Split(',');
          // The reply must have exactly four comma-separated fields, with the first starting with
          // globalUnitIdentify.
          if ((tempPieces.Length == 4) && tempPieces[0].StartsWith(globalUnitIdentify))
          {
            globalDeviceIndex = System.Array.IndexOf(this.deviceSupportList, tempPieces[1]);  //find this model in our array; -1 is bad
            if (globalDeviceIndex >= 0)
            {
              globalDeviceModel = tempPieces[1];

              // A serial field that does not parse becomes 0.
              Int32.TryParse(tempPieces[2], out globalUnitSerial);

              // The first character of the firmware field is dropped before parsing, so one
              // character followed by 5.60 gives 5.6. If the rest does not parse, the method falls
              // through and returns false.
              if (float.TryParse(tempPieces[3].Substring(1), out globalDeviceFirmware))
              {
                unitInfoBox.Text = globalDeviceModel + " - " + myRevString + " - " + "SER:" + globalUnitSerial.ToString() + " - V" + globalDeviceFirmware.ToString();
                unitInfoBox.BackColor = Color.LimeGreen;
                return true;
              }
            }
            else
            {
              MessageBox.Show("Your [" + tempPieces[1] + "] is not supported by this application, please visit our website for the correct software!");
            }
          }
          else
          {
            MessageBox.Show("Manufacturer [" + tempPieces[0] + "] devices are not supported by this application!");
          }
        }

      }
      catch (Exception ex)
      {
        // Exceptions, such as Substring on an empty firmware field, go to the status strip, and
        // the method returns false.
        statusBarAdd(ex.Message);
      }
      return false;
    }

    //We're connected, set our user interface
    private void connectionStuff()
    {
      this.comboBoxCOM.BackColor = Color.LimeGreen;
      this.comboBoxCommand.Enabled = true;
      this.buttonSendCom.Enabled = true;
      this.numericUpDownPower.Enabled = true;
      // Limits and step come from the model tables at the globalDeviceIndex set by
      // getUnitInfoString.
      this.numericUpDownPower.Maximum = this.deviceMaxPowerList[globalDeviceIndex];
      this.numericUpDownPower.Minimum = this.deviceMinPowerList[globalDeviceIndex];
      this.numericUpDownPower.Increment = (decimal)this.deviceStepSizeList[globalDeviceIndex];

      getUnitInfoString();        //reload after we connect now
      // The reference generation must be known before getUnitRefStatus chooses which query to
      // send.
      getUnitRefGen();
      getUnitRefStatus();

      waitAbit();
      // Only models whose name contains this string are asked for a channel, and only with
      // firmware above 14; older firmware gets a message instead.
      if (globalDeviceModel.Contains("SG6000X"))
      {    //may have two channels, ask if so
        if (globalDeviceFirmware > 14f)
        {
          requestUnitChannel();
        }
        else
        {
          MessageBox.Show("Your device does not support sweeping or requires a firmware update!");
        }
      }
      // The mode is queried only for firmware above 5.45; otherwise the mode radios stay as
      // lostDeviceResetApp left them.
      if (globalDeviceFirmware > 5.45)
      {
        requestUnitMode();      //Is the unit in LIST or SCAN mode?
      }
      requestUnitATT();       //request Attenuation and RFO info
      requestUnitRFO();
      groupBoxMode.Enabled = true;
      buttonRFOFF.Enabled = true;
      buttonRFON.Enabled = true;

      getMyUSBvoltage();        //get current USB +5V

      // From here on, timerConnection_Tick checks the serial link every second.
      timerMonitor.Enabled = true;        //start the connection watchdog
    }

    //The COM port index has changed, so re-initialize the buttons
    private void COMselectBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Any change of selection drops the current connection, so a new choice starts from the
      // reset state.
      this.comboBoxCOM.BackColor = Color.Empty;
      this.lostDeviceResetApp();
      if (comboBoxCOM.SelectedItem != null)
      {
        this.buttonConnect.Enabled = true;
      }
      else
      {
        this.buttonConnect.Enabled = false;
      }
    }

    //Voltage Monitor update
    private void getMyUSBvoltage()
    {
      // Skipped for the rest of the session once a reply has failed to parse.
      if (voltSensorLoaded)
      {
        if (isConnected())
        {
          try
          {
            String tempString = executeCommandAuto("*SYSVOLTS?", true, false);

            float tempVolts = 0;

            // The reply is text such as 5.02, shown as it came with VDC appended.
            if (float.TryParse(tempString, out tempVolts))    //+5V  4.4V - 5.4V
            {
              textBoxVoltage.Text = tempString + " VDC";
              voltageBoxColor(tempVolts);
            }
            else
            {
              voltSensorLoaded = false;
            }
          }
          catch (Exception)
          {
            statusBarAdd("Sysvolt Error");
          }

        }
      }
    }
    //Change color in the voltage text box
    private void voltageBoxColor(float myVoltage)
    {
      // Checks run top-down and the first match wins. For example, 4.7 is not above 5.4, is not 0
      // and is not above 4.8, so it lands in YellowGreen; exactly 0 clears the color, and 4.4 or
      // below is Tomato.
      if (myVoltage > 5.4f)
      {
        textBoxVoltage.BackColor = Color.Red;
      }
      else if (myVoltage == 0.0f)
      {
        textBoxVoltage.BackColor = Color.Empty;
      }
      else if (myVoltage > 4.8f)
      {
        textBoxVoltage.BackColor = Color.LimeGreen;
      }
      else if (myVoltage > 4.65f)
      {
        textBoxVoltage.BackColor = Color.YellowGreen;
      }
      else if (myVoltage > 4.6f)
      {
        textBoxVoltage.BackColor = Color.Yellow;
      }
      else if (myVoltage > 4.4f)
      {
        textBoxVoltage.BackColor = Color.Orange;
      }
      else
      {
        textBoxVoltage.BackColor = Color.Tomato;
      }
    }

    private void requestUnitRFO()
    {
      // Any reply other than ON or OFF leaves the button colors unchanged.
      String tempString = executeCommandAuto("OUTP:STAT?", true, false);
      if (tempString.Equals("ON"))
      {
        this.rfButtons(true);
      }
      else if (tempString.Equals("OFF"))
      {
        this.rfButtons(false);
      }
    }

    //Channel 1 or 2 selector - get new info based on what they choose
    private void radioButtonChan_Click(object sender, EventArgs e)
    {
      // The channel comes from the button's Tag: CH2 means 2, and anything else means 1.
      int myChannelNumber = 1;

      radioButtonCH1.BackColor = Color.Empty;
      radioButtonCH2.BackColor = Color.Empty;

      if (((RadioButton)sender).Tag.ToString().Equals("CH2"))
      {
        myChannelNumber = 2;
      }

      // Switches the device first so the following queries read the newly chosen channel's state.
      selectChannel(myChannelNumber);

      requestUnitChannel();       //re-ask with channel in, useful is something changed! i.e. one of the channels froze, some errors?

      requestUnitMode();      //Re-ask the right mode
      requestUnitATT();       //request Attenuation and RFO info
      requestUnitRFO();
    }

    //Select the channel to be used
    private void selectChannel(int channelNumber)
    {
        // Sent without reading a reply.
        executeCommandAuto("CHANNEL " + channelNumber.ToString(), false, false);

    }

    //Which channel (CH1 or CH2) are we using?
    private void requestUnitChannel()
    {
      if (isConnected())
      {
        // A reply of 1 or 2 shows the channel box and loads that channel's sweep settings. Any
        // other reply, including an empty one, hides the box, sets channel 0 and skips the sweep
        // query.
        String replyString = executeCommandAuto("CHANNEL?", true, false);

        if (replyString.Equals("1"))
        {
          radioButtonCH1.Checked = true;
          radioButtonCH2.Checked = false;
          radioButtonCH2.BackColor = Color.Empty;
          radioButtonCH1.BackColor = Color.LightGreen;
          groupBoxChan.Visible = true;
          globalSelectedChannel = 1;
        }
        else if (replyString.Equals("2"))
        {
          radioButtonCH1.Checked = false;
          radioButtonCH2.Checked = true;
          radioButtonCH1.BackColor = Color.Empty;
          radioButtonCH2.BackColor = Color.LightGreen;
          groupBoxChan.Visible = true;
          globalSelectedChannel = 2;
        }
        else
        {
          groupBoxChan.Visible = false;
          globalSelectedChannel = 0;
          return;
        }
        requestSweepInfo();
      }
    }

    //update the RF button colors
    private void rfButtons(bool onOff)
    {
      // Changes colors only; no command is sent.
      if (onOff)
      {
        this.buttonRFON.BackColor = Color.LightGreen;
        this.buttonRFOFF.BackColor = Color.Empty;
      }
      else
      {
        this.buttonRFOFF.BackColor = Color.DarkRed;
        this.buttonRFON.BackColor = Color.Empty;
      }
    }

    private void getUnitRefGen()     //which generation refernce circuit
    {
      // Both queries are always sent, and a 10MH reply to the first wins over the second. For
      // example, 10MHz to the first and 100MHz to the second gives generation 1.
      String freqRefString = executeCommandAuto("*REFFREQ?", true, false);
      String sysrefgen = executeCommandAuto("SYSREF FREQ?", true, false);
      
      if (freqRefString.StartsWith("10MH"))
      {
        globalReferenceGeneration = 1;                  //Gen 1 => 10MHz
      }
      else if (sysrefgen.StartsWith("100MH"))
      {
        globalReferenceGeneration = 2;                  //Gen 2 => 100 MHz!
      }
      else
      {
        globalReferenceGeneration = 0;
      }
    }

    //Get the reference and change the text box color accordingly
    private void getUnitRefStatus()
    {
      if (this.globalReferenceGeneration == 2)
      {
        getUnitRefStatusGen2();
      }
      else
      {
        String tempStringExt = executeCommandAuto("*EXTREF?", true, false);
        waitAbit();
        String tempStringInt = executeCommandAuto("*INTREF?", true, false);
        // Both ON is shown as a conflict, one side ON picks that source, and neither ON shows
        // None!.
        if ((tempStringExt.CompareTo("ON") == 0) && (tempStringInt.CompareTo("ON") == 0))
        {
          textBoxRef.Text = "Conflict!";
          textBoxRef.BackColor = Color.Tomato;
        }
        else if (tempStringInt.CompareTo("ON") == 0)
        {
          textBoxRef.Text = "Internal";
          textBoxRef.BackColor = Color.LightSeaGreen;
        }
        else if (tempStringExt.CompareTo("ON") == 0)
        {
          textBoxRef.Text = "External";
          textBoxRef.BackColor = Color.Green;
        }
        else
        {
          textBoxRef.Text = "None!";
          textBoxRef.BackColor = Color.Tomato;
        }
      }
    }

    private void getUnitRefStatusGen2()
    {
      // A reply not listed below leaves the previous text and color in textBoxRef.
      String tempString = executeCommandAuto("SYSREF STATUS?", true, false);
      if (tempString.Equals("INTLOCK"))
      {
        textBoxRef.Text = "Locked (INT)";
        textBoxRef.BackColor = Color.LightGreen;
      }
      else if (tempString.Equals("EXTLOCK"))
      {
        textBoxRef.Text = "Locked (EXT)";
        textBoxRef.BackColor = Color.LightSeaGreen;
      }
      else if (tempString.Equals("MISSING"))
      {
        textBoxRef.Text = "Missing REF";
        textBoxRef.BackColor = Color.Tomato;
      }
      else if (tempString.Equals("CONFLICT"))
      {
        textBoxRef.Text = "Ref Conflict!";
        textBoxRef.BackColor = Color.Red;
      }
      else if (tempString.Equals("FREE"))
      {
        textBoxRef.Text = "Free Running";
        textBoxRef.BackColor = Color.LightBlue;
      }
      else if (tempString.Equals("UNLOCKED"))
      {
        textBoxRef.Text = "No Lock!";
        textBoxRef.BackColor = Color.Red;
      }
    }

    //Sweeping instructions
    private void Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      MessageBox.Show("Steps for sweeping:\r\n1. Search and connect to a Veltrix device\r\n2. Set your desired output power level in dBm\r\n3. Select a system sweep mode: Scan or List\r\n4. Configure your sweep settings and click Send Settings\r\n5. If you are in List Mode, enter your frequency list with units, and click Save List\r\n6. Click Start Sweep (RF output will be enabled automatically)\r\n", "Sweeping Instructions:");
    }

    private void pictureBox2_Click_1(object sender, EventArgs e)
    {
      MessageBox.Show("DS Instruments Signal Generator Sweep Control GUI V" + MY_APP_VERSION);
      // Opens a web page in the default handler after the version message.
      System.Diagnostics.Process.Start("https://www.zalsatec.com/store/products/category/rf-signal-generators/");
    }

    //wrap this all in one little routine
    private String executeCommandAuto(String myCommand, Boolean getResponse, Boolean isLogged)
    {
      // Common path for exchanges that may need a reply: LAN or serial chosen by globalIsTCPlink,
      // optionally logging the reply. With getResponse false it returns an empty string.
      string tempString = string.Empty;

      if (globalIsTCPlink)
      {
        tempString = sendLanGetResponse(myCommand, getResponse);
      }
      else
      {
        tempString = sendSerialCommandGetResponse(myCommand, getResponse, false);
      }

      if (isLogged)
      {
        statusBarAdd(tempString);
      }

      return tempString;
    }

    //Send the command and get the response
    private void sendCommand(String myCommand)
    {
      // Sends without reading anything back, and sends nothing while disconnected.
      if (isConnected())
      {
        if (isLanDevice())
        {
          sendLanGetResponse(myCommand, false);
        }
        else
        {
          sendSerialCommandGetResponse(myCommand, false, true);
        }
      }
    }

    //Send a serial command (COM)
    private void sendCommandSerial(String myCommand)
    {
      if (isConnected() && (!isLanDevice()))
      {
        try
        {
          // WriteLine appends the port's NewLine. The read timeout is set after the write and
          // applies to the ReadLine that follows.
          connectedPort.WriteLine(myCommand);
          connectedPort.ReadTimeout = SERIAL_TIMEOUT;
        }
        catch (Exception)
        {
          // A failed write tears the serial link down.
          statusBarAdd("...COM ERROR!");
          this.lostDeviceResetApp();
        }
      }
    }

    //Overloaded for buffer clearing
    private String sendSerialCommandGetResponse(String myCommand, bool gatherResponse, bool isLogged)
    {
      sendCommandSerial(myCommand);

      String tempString = string.Empty;
      if (gatherResponse)
      {
        tempString = this.getMyResponseSerial(false, isLogged);
      }
      return tempString;
    }

    //Get a response (COM)
    private String getMyResponseSerial(bool isRequired, bool isLogged)
    {
      // Reads one line and drops a trailing CR. Errors, including a read timeout, return an empty
      // string and reset the app only when isRequired is true; every caller in this class passes
      // false.
      String response = "";
      try
      {
        if (isConnected())
        {
          response = connectedPort.ReadLine();
          if (response.Length > 1 && response.EndsWith("\r"))
          {
            response = response.Substring(0, response.Length - 1);
          }
          if (isLogged)
          {
            statusBarAdd(response);
          }
        }
      }
      catch (Exception ex)
      {
        if (isRequired)
        {
          statusBarAdd("COM-ERROR:");
          statusBarAdd(ex.Message);
          this.lostDeviceResetApp();
        }
      }
      return response;
    }
    

    //Add to our Status Bar located at the bottom of our form
    private void statusBarAdd(String myMessage)
    {
      // CR and LF become spaces so each item stays on one line.
      myMessage = myMessage.Replace('\r', ' ').Replace('\n', ' ');
      this.statusBarCharCounter += myMessage.Length;

      // When the running total passes 90, the strip is cleared and the count restarts at this
      // message. For example, a total of 85 plus a 10-character message gives 95, so the strip is
      // emptied and the count becomes 10.
      if (this.statusBarCharCounter > STATUSBARCOUNT)
      {
        statusStrip1.Items.Clear();
        this.statusBarCharCounter = myMessage.Length;
      }
      statusStrip1.Items.Add(myMessage);
    }

    //Execute a command and check for a true or false response
    private Boolean verifyResponse(String myCommand)
    {
      // True only for the exact reply OK.
      if (executeCommandAuto(myCommand,true,false).Equals("OK"))
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    //Against new, perform job for the watchdog timer to see if we've been disconnected
    private float getMyTemperature()
    {
      // Returns the parsed temperature in °C, or 0 when disabled, disconnected, unparsable or
      // failing.
      float tempCelcius = 0.0f;
      
      if (globalGetTempEnabled)
      {
        if (isConnected())
        {
          try
          {
            string tempString = executeCommandAuto("*TEMPC?", true, false);

            if (float.TryParse(tempString, out tempCelcius))
            {
              textBoxTemperature.Text = tempString + " °C";

              // Checked top-down: 64 is red, 62 yellow, 58 green-yellow, 15 light blue (below
              // tempCold) and 40 lime green.
              if (tempCelcius > 63.0f)
              {
                //overheat
                this.textBoxTemperature.BackColor = Color.Red;
              }
              else if (tempCelcius > 60.0f)
              {
                this.textBoxTemperature.BackColor = Color.Yellow;
              }
              else if (tempCelcius > 55.0)
              {
                this.textBoxTemperature.BackColor = Color.GreenYellow;
              }
              else if (tempCelcius < tempCold)
              {
                this.textBoxTemperature.BackColor = Color.LightBlue;
              }
              else
              {
                this.textBoxTemperature.BackColor = Color.LimeGreen;
              }
            }
            else
            {
              globalGetTempEnabled = false;
            }
          }
          catch (Exception)
          {
            statusBarAdd("Temp Error");
          }
        }
      }
      return tempCelcius;
    }

    //Send a custom command
    private void buttonSendCom_Click(object sender, EventArgs e)
    {
      sendCustomCommand();
    }

    //Send a ping command
    private void pictureBox2_Click(object sender, EventArgs e)
    {
      if (isConnected())
      {
        executeCommandAuto("*PING?", true, true);
      }
    }


    //Set a power level
    private void attenuator_save(object sender, EventArgs e)
    {
      // requestUnitATT disables the control while it writes a value read from the device, so this
      // guard keeps that value from being sent back as a POWER command.
      if (((NumericUpDown)sender).Enabled)
      {
        sendPowerLevel(sender);
      }
    }

    //Set an attenuation level
    private void sendPowerLevel(Object sender)
    {
      // In the rejected branch, setting Value to 0 raises ValueChanged again, so attenuator_save
      // sends POWER 0 before the outer call clears the color.
      decimal myValue = ((NumericUpDown)sender).Value;    //get our value
      // Accepts only multiples of 0.25. For -12.25, ×20 gives -245, and -245 % 5 is 0, so it is
      // sent; for -12.3, ×20 gives -246, and % 5 gives -1, so it is rejected.
      if (((int)(myValue * 20))%5 == 0)
      {
        // Formatted under the en-US culture, for example POWER -12.25.
        string myString = "POWER " + myValue.ToString();
        sendCommand(myString);
        Thread.Sleep(50);
        ((NumericUpDown)sender).BackColor = Color.LimeGreen;
      }
      else            //bad
      {
        ((NumericUpDown)sender).Value = 0;
        ((NumericUpDown)sender).BackColor = Color.Empty;
      }
    }

    //Get the attenuator and RF power by default
    private void requestUnitATT()
    {
      float tempFloat = 0;
      string tempString = "";
      if (isConnected())
      {
        // A reply such as -10.50dBm loses its unit and parses to -10.5. Replies of one character
        // or fewer leave the value alone, and a failed parse writes 0.
        tempString = executeCommandAuto("POWER?", true, false);
        tempString = tempString.Replace("dBm","");     //zero out

        this.numericUpDownPower.BackColor = Color.LightGreen;
        if (tempString.Length > 1)
        {
          float.TryParse(tempString, out tempFloat);
          // Disabled around the write so attenuator_save does not send the value just read.
          numericUpDownPower.Enabled = false;
          numericUpDownPower.Value = (decimal)tempFloat;
          numericUpDownPower.Enabled = true;
        }
      }
    }

    //Request all sweep settings from the device
    private void requestSweepInfo()
    {
      // Each requestUnit* call writes a control whose change handler reruns sweepCalculate and
      // marks Send Settings salmon; the final sweepCalculate runs once every value is in place.
      requestUnitStartFreq();
      requestUnitStopFreq();
      requestUnitSweepPoints();
      requestUnitDwell();
      requestUnitSweepDirection();
      requestUnitSweepContinuous();
      sweepCalculate();
    }

    //System Sweep Mode Selector, update our mode to the system
    private void radioButtonMode_Click(object sender, EventArgs e)
    {
      // The mode is sent from the button's Tag and then read back, so the radios show what the
      // device reports.
      if (((RadioButton)sender).Tag.ToString().Equals("LIST"))
      {
        sendCommand("SWE:MODE LIST");
        waitAbit();
      }
      else
      {
        sendCommand("SWE:MODE SCAN");
        waitAbit();
      }
      requestUnitMode();      //Re-ask the right mode
    }

    //We don't know what mode the system is in the first place, ask
    private void requestUnitMode()
    {
      string myMode = "";

      // Both radios are cleared first, so a reply naming neither mode leaves none checked and
      // colors the group salmon.
      radioButtonModeList.BackColor = Color.Empty;
      radioButtonModeScan.BackColor = Color.Empty;

      radioButtonModeList.Checked = false;
      radioButtonModeScan.Checked = false;
      groupBoxMode.BackColor = Color.Empty;

      if (isConnected())
      {
        myMode = executeCommandAuto("SWE:MODE?", true, false);

        // LIST branch: loads sweep settings and the stored list, hides the scan-only boxes, and
        // enables Start only when at least two items are stored.
        if (myMode.Contains("LIST"))
        {
          //LIST MODE
          requestSweepInfo();

          requestUnitList();          //request the entire list, if any

          radioButtonModeList.Checked = true;

          radioButtonModeList.BackColor = Color.LightGreen;
          groupBoxList.Enabled = true;
          groupBoxScan.Enabled = true;

          textBoxSweepPoints.Visible = false;
          textBoxSweepStart.Visible = false;
          textBoxSweepStop.Visible = false;
          textBoxSweepStep.Visible = false;
          globalSystemMode = SYSTEM_MODE_LIST;

          // requestUnitListCount writes textBoxLoaded, which listModeIsReady then reads.
          if (requestUnitListCount() < 2)
          {
            this.buttonSaveList.BackColor = Color.Salmon;
          }
          if (listModeIsReady())
          {
            buttonStart.Enabled = true;
          }
        }
        else if (myMode.Contains("SCAN"))
        {
          //SCAN MODE
          requestSweepInfo();

          radioButtonModeScan.Checked = true;

          radioButtonModeScan.BackColor = Color.LightGreen;
          textBoxLoaded.BackColor = Color.Empty;
          buttonSaveList.BackColor = Color.Empty;
          groupBoxList.Enabled = false;
          groupBoxScan.Enabled = true;

          textBoxSweepPoints.Visible = true;
          textBoxSweepStart.Visible = true;
          textBoxSweepStop.Visible = true;
          textBoxSweepStep.Visible = true;
          globalSystemMode = SYSTEM_MODE_SCAN;
          // In SCAN mode the list text is cleared.
          textBoxList.Text = "";

          // Start is enabled when the scan settings just read pass validation.
          if (sweepCalculate())
            buttonStart.Enabled = true;
        }
        else
        {
          groupBoxMode.BackColor = Color.LightSalmon;
        }
      }
    }

    //Abort a sweep in progress
    private void buttonAbort_Click_1(object sender, EventArgs e)
    {
      if (isConnected())
      {
        // sweepAbort re-reads the RF state before ABORT is sent, and the final rfButtons(false)
        // sets the colors whatever that query returned.
        this.sweepAbort();
        sendCommand("ABORT");
        rfButtons(false);
      }
    }

    //Start button sweep pressed now
    private void buttonStart_Click(object sender, EventArgs e)
    {
      // Starts only if this channel is not marked as sweeping and, in LIST mode, at least two
      // items are stored.
      if (!getSweepingIsActive() && listModeIsReady())
      {
        // Mode changes stay locked until sweepAbort re-enables the group.
        groupBoxMode.Enabled = false;     //prevent mode change
        this.rfButtons(true);         //RFO has to come on
        this.sweepStart();            //go for it...
      }
    }

    //Are we ready to go in list mode?  Two items must be loaded
    private Boolean listModeIsReady()
    {
      // Reads the count from textBoxLoaded, not from the device, so 0, 1 or non-numeric text means
      // not ready. Outside LIST mode it always returns true.
      if (globalSystemMode == SYSTEM_MODE_LIST)
      {
        int loadedItems = 0;
        Int32.TryParse(textBoxLoaded.Text, out loadedItems);
        if (loadedItems <= 1)
        {
          return false;
        }
      }
      return true;
    }

    //Request the size of a list; might be accurate, might just be that what we know
    private int requestUnitListCount()
    {
      // Returns 0 when the reply is empty or not a number; an empty reply leaves textBoxLoaded as
      // it was.
      int listCount = 0;

      try
      {
        string response = executeCommandAuto("LIST:SIZE?", true, false);
        if (response.Length > 0)
        {
          Int32.TryParse(response, out listCount);
          textBoxLoaded.Text = listCount.ToString();
          // Two or more items count as a usable list, and the run-time estimate is refreshed from
          // the new count.
          if (listCount > 1)
          {
            textBoxLoaded.BackColor = Color.LimeGreen;
            sweepTimeEstimate();
          }
          else
          {
            textBoxLoaded.BackColor = Color.Salmon;
          }
        }
      }
      catch (Exception)
      {
      }

      return listCount;
    }

    //Request dwell from the device
    private void requestUnitDwell()
    {
      // Writing the box raises textBoxSweepDwell_TextChanged; a non-numeric reply is written as 0.
      string response = executeCommandAuto("SWE:DWELL?", true, false);

      try
      {
        if (response.Length > 0)
        {
          int dwell = 0;
          Int32.TryParse(response, out dwell);
          this.textBoxSweepDwell.Text = dwell.ToString();
        }
      }
      catch (Exception)
      {
      }
    }

    //Request the sweep direction
    private void requestUnitSweepDirection()
    {
      // Any reply other than UP, including an empty one, selects DOWN.
      if (executeCommandAuto("LIST:DIR?",  true, false).Equals("UP"))
      {
        this.comboSweepDir.SelectedIndex = 0;
      }
      else
      {
        this.comboSweepDir.SelectedIndex = 1;
      }
      this.comboSweepDir.BackColor = Color.LightGreen;
    }

    //Request if this is a single sweep or not
    private void requestUnitSweepContinuous()
    {
      // A reply of 0 selects Single; any other reply, including an empty one, selects Continuous.
      if (executeCommandAuto("INIT:CONT?", true, false).Equals("0"))
      {
        this.comboSweepMode.SelectedIndex = 0;
      }
      else
      {
        this.comboSweepMode.SelectedIndex = 1;
      }
      this.comboSweepMode.BackColor = Color.LightGreen;
    }

    //Request how many points we have setup for sweeping
    private void requestUnitSweepPoints()
    {
      // A non-numeric reply is written as 0, which the points validator then marks as invalid.
      string response = executeCommandAuto("SWE:POINTS?", true, false);

      try
      {
        if (response.Length > 0)
        {
          int points = 0;
          Int32.TryParse(response, out points);
          this.textBoxSweepPoints.Text = points.ToString();
        }
      }
      catch (Exception)
      {
      }
    }

    //Request the current start frequency
    private void requestUnitStartFreq()
    {
      // The reply is a whole Hz count with an HZ suffix: 8000000000HZ gives 8000000000, shown as
      // 8000.00000 (MHz). Unparsable replies leave the box unchanged.
      long tempLong = 0;
      double tempFloat = 0.0f;

      //0123456789 frequency
      string response = executeCommandAuto("FREQ:START?", true, false);
      response = response.Replace("HZ", "");

      if ((response.Length > 0) && (long.TryParse(response, out tempLong)))
        {
        tempFloat = tempLong/1e6;
          this.textBoxSweepStart.Text = tempFloat.ToString("0.00000");
        }
    }

    //Request the stop frequency of the unit from the device
    private void requestUnitStopFreq()
    {
      // Same conversion as the start frequency: Hz reply, MHz shown with five decimals.
      long tempLong = 0;
      double tempFloat = 0.0f;

       string response = executeCommandAuto("FREQ:STOP?", true, false);
      response = response.Replace("HZ", "");

      if ((response.Length > 0) && (long.TryParse(response, out tempLong)))
      {
        tempFloat = tempLong / 1e6;
        this.textBoxSweepStop.Text = tempFloat.ToString("0.00000");
      }
    }

    //Request the list from the device
    private void requestUnitList()
    {
      // The whole LIST? reply is shown as it came; an empty reply leaves the box unchanged.
      string response = executeCommandAuto("LIST?", true, false);
      if (response.Length > 0)
      {
        textBoxList.Text = response;
      }
    }

    //Request the list loaded to find out how many are loaded; update this
    private void textBoxLoaded_Click(object sender, EventArgs e)
    {
      requestUnitListCount();
    }

    //Check to see if our frequency is in range and correct
    private Boolean parseFreq(string myFreq)
    {
      // Converts one list item to Hz by its suffix and checks it against the model's MHz range.
      // For 1500M the suffix is removed, 1500 × 1,000,000 Hz is divided back to 1500 MHz, and that
      // is compared with the table. Only a whole number before the suffix parses, and an item with
      // no suffix is read as Hz, so 1500 alone becomes 0 MHz.
      int multiplier = 1;
      if (myFreq.EndsWith("MHZ") || myFreq.EndsWith("M") || myFreq.EndsWith("MHz"))
      {
        // Replace removes the unit text anywhere in the item, not only at the end.
        myFreq = myFreq.Replace("MHZ", "").Replace("MHz", "").Replace("M", "");
        multiplier = 1000000;
      }
      else if (myFreq.EndsWith("GHZ") || myFreq.EndsWith("G") || myFreq.EndsWith("GHz"))
      {
        myFreq = myFreq.Replace("GHZ", "").Replace("GHz", "").Replace("G", "");
        multiplier = 1000000000;
      }
      else if (myFreq.EndsWith("HZ") || myFreq.EndsWith("H") || myFreq.EndsWith("Hz"))
      {
        myFreq = myFreq.Replace("HZ", "").Replace("Hz", "").Replace("H", "");
        multiplier = 1;
      }

      long myNumber;
      if (long.TryParse(myFreq, out myNumber))
      {
        myNumber *= multiplier;               //all in HZ now
        // Integer division truncates: 2,400,500,000 Hz gives 2400 MHz.
        myNumber = myNumber / 1000000;
        if ((myNumber <= deviceMaxFreqList[globalDeviceIndex]) && (myNumber >= deviceMinFreqList[globalDeviceIndex]))
        {
          return true;
        }
        else
        {
          statusBarAdd("Freq out of bounds!");
        }
      }
      else
      {
        statusBarAdd("NaN Error!");
      }

      return false;
    }

    //Erase the device RAM scan list
    private void buttonClearList_Click(object sender, EventArgs e)
    {
      // The gray color and Update repaint the box before the blocking device calls that follow.
      textBoxList.BackColor = Color.DarkGray;
      textBoxList.Text = "";
      textBoxList.Update();
      // Clears the list, selects LIST mode again, then waits two pauses before reading the new
      // count.
      sendCommand("LIST:CLEAR");
      statusBarAdd("ClearList!");
      waitAbit();
      sendCommand("SWE:MODE LIST");
      waitAbit();
      waitAbit();
      this.requestUnitListCount();
      // With the list emptied, Start stays off until a new list is saved.
      this.buttonStart.Enabled = false;
      textBoxList.BackColor = Color.Empty;
      this.buttonSaveList.BackColor = Color.Empty;
    }

    //make sure we know that there is a change to text in the box
    private void textBoxList_TextChanged(object sender, EventArgs e)
    {
      // Any edit means the box no longer matches the device, so the Save List color is cleared.
      this.buttonSaveList.BackColor = Color.Empty;
    }


    #region List Mode

    //Save a frequency scan list to the device RAM
    private Boolean scanListSavePoints()
    {
      // Splits the text box into comma-separated items, validates all of them, and sends them as
      // LIST:ADD commands only when none failed. Returns true after sending, and false for text
      // shorter than 3 characters or any invalid item.
      if (textBoxList.Text.Length >= 3)
      {
        Boolean isGood = true;

        // For example, 1000M, 2G,\r\n3500MHZ gives three items; a trailing comma adds an empty
        // item, which is rejected as too short.
        string[] scanItems = textBoxList.Text.Replace("\r", "").Replace("\n","").Replace(" ", "").Split(',');     //spaces too!

        for (int i = 0; i < scanItems.Length; i++)
        {
          // Items must be 2 to 13 characters long. Every item is checked, so each bad one gets its
          // own message.
          if (scanItems[i].Length < 2 || scanItems[i].Length > 13)
          {
            //too small or too long, bad!
            System.Windows.Forms.MessageBox.Show("Invalid Item #" + i + ":  " + scanItems[i]);
            isGood = false;
          }
          else if(!this.parseFreq(scanItems[i]))
          {
            System.Windows.Forms.MessageBox.Show("Bad Freq #" + i + ":  " + scanItems[i]);
            isGood = false;
          }
        }

        if (isGood)
        {
          // Warns but still sends every item.
          if (scanItems.Length > LIST_ITEMS_MAX)
          {
            System.Windows.Forms.MessageBox.Show("Too many items! Some might be lost!");
          }
          for (int i = 0; i < scanItems.Length; i++)
          {
            // A bare suffix gets its unit spelled out before sending, for example "1500M" becomes
            // "1500MHZ"; an item that already ends in its unit ("2GHZ") is sent as it is.
            // Validation above ran on the unchanged item.
            string myFreq = scanItems[i];
            if (!myFreq.ToUpper().EndsWith("HZ"))
            {
              myFreq = myFreq.Replace("H", "HZ");
              myFreq = myFreq.Replace("K", "KHZ");
              myFreq = myFreq.Replace("M", "MHZ");
              myFreq = myFreq.Replace("G", "GHZ");
            }

            sendCommand("LIST:ADD " + myFreq);

            // Pause after each LIST:ADD: 30 ms on LAN, COMMAND_DELAY_LISTADD on serial.
            if (isLanDevice())
            {
              Thread.Sleep(30);
            }
            else
            {

              Thread.Sleep(COMMAND_DELAY_LISTADD);
            }
          }

          // Clears the box after a successful send; Load List reads the stored list back.
          textBoxList.Text = "";
          return true;
        }
      }
      else
      {
        return false;
      }

      return false;
    }

    //SAVE A FREQUENCY LIST BUTTON => Take this frequency list textbox and save it to the device so it can be swept
    private void buttonSaveList_Click(object sender, EventArgs e)
    {
      //take the list and send it - all in #,#,#          not yet on the box
      if (this.scanListSavePoints())
      {
        // The device's count decides success, not the number of items sent, and it must be above
        // 1.
        if(requestUnitListCount() > 1)
        {
          ((Button)sender).BackColor = Color.LimeGreen;
          statusBarAdd("List Memory Updated!");
          if (listModeIsReady())
          {
            buttonStart.Enabled = true;
          }
        }
        else
        {
          statusBarAdd("List Errors :(");
        }
      }
      else
      {
        ((Button)sender).BackColor = Color.Tomato;
        statusBarAdd("List Save Error :(");
      }
    }
    #endregion

    #region Scan Mode

    //Are we ready in scan mode?
    private Boolean scanModeIsReady()
    {
      if (globalSystemMode == SYSTEM_MODE_SCAN)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Rereads the sweep controls into the sweep fields and, in SCAN mode, checks them and fills
    /// the step and run-time boxes. Returns false only for a failed SCAN check; in LIST mode it
    /// refreshes the time estimate and returns true.
    /// </summary>
    private Boolean sweepCalculate()
    {
      Boolean isGood = true;
      // Dwell, sweep type and direction are read in every mode because sweepScanSave sends them
      // for LIST sweeps too.
      this.sweepDwell = verifySweepDwell();
      this.sweepContinuous = verifySweepMode();

      if (comboSweepDir.SelectedItem != null)
      {
        sweepDir = comboSweepDir.SelectedItem.ToString();         //this has to be selected from the selector
      }

      if (this.globalSystemMode == SYSTEM_MODE_SCAN)
      { 
        this.sweepStartHz = verifySweepFrequency(this.textBoxSweepStart);
        this.sweepStopHz = verifySweepFrequency(this.textBoxSweepStop);
        this.sweepPoints = verifySweepPoints();

        // Same conditions as sweepScanChecker.
        if ((this.sweepStartHz > 0)&&(this.sweepStopHz > 0)&&(this.sweepStopHz > this.sweepStartHz)&&(this.sweepPoints > 1) && (this.sweepDwell >= SWEEP_PLLDWELL) && (verifySweepDirection() != 0) && (this.sweepContinuous >= 0))
        {
          // Step in MHz between adjacent points: 8000 to 12000 MHz with 11 points gives 4000 / 10
          // = 400, shown as 400.0000 MHz.
          double tempFloat = (this.sweepStopHz - this.sweepStartHz)/1.0e6f / (this.sweepPoints-1);
          this.textBoxSweepStep.Text = tempFloat.ToString(".0000") + " MHz";

          // Steps under 0.003 MHz get a ~ prefix.
          if (tempFloat < 0.003)
          {
            this.textBoxSweepStep.Text = " ~" + this.textBoxSweepStep.Text;
          }

          this.sweepTimeEstimate();
        }
        else
        {
          this.textBoxSweepStep.Text = "";            //no good
          this.textBoxSweepTime.Text = "";
          isGood = false;
        }
      }

      if (this.globalSystemMode == SYSTEM_MODE_LIST)
        {
        this.sweepTimeEstimate();
      }

      return isGood;
    }

    //Estimate sweep time
    private int sweepTimeEstimate()
    {
      // Run time in seconds is points × dwell ms / 1000 plus 8 ms per point. For example, 11
      // points at 500 ms gives 5.5 + 0.088 = 5.588, shown as ~5.59 Sec and returned as 5588 ms. In
      // LIST mode the point count comes from textBoxLoaded instead.
      int dwell = this.sweepDwell;
      int points = this.sweepPoints;

      if (this.globalSystemMode == SYSTEM_MODE_LIST)
      {
        Int32.TryParse(textBoxLoaded.Text, out points);
      }

      float extraTime = points * dwell * 0.001f;
      float extraTime2 = points * 0.008f;

      this.textBoxSweepTime.Text = " ~" + (extraTime+extraTime2).ToString("0.00") + " Sec";
      
      return (int)((extraTime + extraTime2) * 1000);
    }

    //all good - we are ready to go
    private Boolean sweepScanChecker()
    {
      // True when the stored SCAN fields are usable: start and stop positive with stop above
      // start, at least two points, dwell of at least 5 ms, a direction chosen and a known sweep
      // type.
      return (this.sweepStartHz > 0) && (this.sweepStopHz > 0) && (this.sweepStopHz > this.sweepStartHz) && (this.sweepPoints > 1) && (this.sweepDwell >= SWEEP_PLLDWELL) && (verifySweepDirection() != 0) && (this.sweepContinuous >= 0);
    }

    //Save scan parameters
    private Boolean sweepScanSave()
    {
      // In SCAN mode, start, stop and points are checked and sent first, in Hz; for example, 8000
      // MHz goes out as FREQ:START 8000000000HZ. Dwell, direction and sweep type are then sent in
      // any mode.
      if (this.globalSystemMode == SYSTEM_MODE_SCAN)
      { 
        if (sweepScanChecker())
        {
          sendCommand("FREQ:START " + this.sweepStartHz.ToString() + "HZ");
          sendCommand("FREQ:STOP " + this.sweepStopHz.ToString() + "HZ");
          sendCommand("SWE:POINTS " + this.sweepPoints.ToString());
          // Logs the stop frequency in Hz.
          statusBarAdd(this.sweepStopHz.ToString());
        }
        else
        {
          statusBarAdd("Config Errors!");
          return false;
        }
      }

      if ((this.sweepDwell >= SWEEP_PLLDWELL) && (verifySweepDirection() != 0) && (this.sweepContinuous >= 0))
      {
        sendCommand("SWE:DWELL " + this.sweepDwell.ToString());
        sendCommand("LIST:DIR " + this.sweepDir);
        sendCommand("INIT:CONT " + this.sweepContinuous.ToString());
        statusBarAdd("Device Updated!");
        return true;
      }
      else
      {
        statusBarAdd("Config Errors!");
        return false;
      } 
    }

    //START a sweep
    private void sweepStart()
    {
      // INIT:IMM starts the sweep. A single sweep arms timerSweepReset for the estimate plus 500
      // ms, so 5588 ms becomes a 6088 ms interval, after which the UI returns to idle; a
      // continuous sweep stays marked active until aborted.
      sendCommand("INIT:IMM");
      this.setSweepingIsActive(true);     //now sweeping
      if (this.sweepContinuous == 0)
      {
        this.timerSweepReset.Interval = sweepTimeEstimate() + 500;
        this.timerSweepReset.Enabled = true;
      }
      progressBarSweep.Style = ProgressBarStyle.Marquee;
      progressBarSweep.Enabled = true;
      this.buttonStart.Enabled = false;
    }

    //Currently sweeping- abort timer
    private void sweepReset(object sender, EventArgs e)
    {
      // Fires only for single sweeps and turns itself off after its first tick, so it runs once
      // per start.
      this.sweepAbort();
      this.timerSweepReset.Enabled = false;
    }

    //Abort a sweep in progress
    private void sweepAbort()
    {
      // Clears the running flag, stops the marquee, re-enables Start when the mode is ready, and
      // re-reads the RF output state.
      this.setSweepingIsActive(false);

      this.progressBarSweep.Style = ProgressBarStyle.Blocks;
      this.progressBarSweep.Enabled = false;
      if (this.listModeIsReady()||this.scanModeIsReady())
      {
        this.buttonStart.Enabled = true;
      }

      this.requestUnitRFO();

      this.groupBoxMode.Enabled = true;
    }

    //Sweep state specific
    private void setSweepingIsActive(Boolean isActive)
    {
      // Channel 0, as on units that gave no channel, is treated as CH1.
      if ((this.globalSelectedChannel == 1) || (this.globalSelectedChannel == 0))
      {
        this.globalSweepingIsActiveCH1 = isActive;
      }
      else if (this.globalSelectedChannel == 2)
      {
        this.globalSweepingIsActiveCH2 = isActive;
      }
    }

    private Boolean getSweepingIsActive()
    {
      if ((this.globalSelectedChannel == 1) || (this.globalSelectedChannel ==0))
      {
        return this.globalSweepingIsActiveCH1;
      }
      else if (this.globalSelectedChannel == 2)
      {
        return this.globalSweepingIsActiveCH2;
      }
      else
      {
        // A channel other than 0, 1 or 2 reports not sweeping and logs NO CHAN.
        this.statusBarAdd("NO CHAN");
        return false;
      }
    }

    //Check the combobox for the value of our direction
    private int verifySweepDirection()
    {
      // Returns 1 for UP, -1 for DOWN and 0 otherwise; callers treat 0 as not set.
      int returnVal = 0;
      if (comboSweepDir.SelectedItem.ToString().Equals("UP"))
      {
        returnVal = 1;
      }
      else if (comboSweepDir.SelectedItem.ToString().Equals("DOWN"))
      {
        returnVal = -1;
      }
      return returnVal;
    }

    //Check the combobox for the value of our mode
    private int verifySweepMode()
    {
      // Returns 0 for Single, 1 for Continuous and -1 for anything else.
      int returnVal = -1;

      if (comboSweepMode.SelectedItem.ToString().Equals("Single"))
      {
        returnVal = 0;
      }
      else if (comboSweepMode.SelectedItem.ToString().Equals("Continuous"))
      {
        returnVal = 1;
      }

      return returnVal;
    }

    //Validate sweeping points
    private int verifySweepPoints()
    {
      // Accepts 2 to 10000 points. Otherwise it returns 0, clearing the box color when the text is
      // empty and using Tomato when it is invalid.
      int myPoints = 0;

      if (int.TryParse(textBoxSweepPoints.Text, out myPoints) && (myPoints > 1) && (myPoints <= SWEEP_POINTS_MAX))
      {
        this.textBoxSweepPoints.BackColor = Color.LightGreen;
        return myPoints;
      }
      else if (textBoxSweepPoints.Text.Length == 0)
      {
        this.textBoxSweepPoints.BackColor = Color.Empty;
        myPoints = 0;
      }
      else
      {
        this.textBoxSweepPoints.BackColor = Color.Tomato;
        myPoints = 0;
      }
      return 0;
    }

    //Check the dwell time
    private int verifySweepDwell()
    {
      // Accepts 5 to 10000 ms; otherwise it returns 0, with the same coloring as the points check.
      int myDwell = 0;

      if (int.TryParse(textBoxSweepDwell.Text, out myDwell) && (myDwell >= SWEEP_PLLDWELL) && (myDwell <= SWEEP_DWELL_MS_MAX))
      {
        this.textBoxSweepDwell.BackColor = Color.LightGreen;
      }
      else if (textBoxSweepDwell.Text.Length == 0)
      {
        this.textBoxSweepDwell.BackColor = Color.Empty;
        myDwell = 0;
      }
      else
      {
        this.textBoxSweepDwell.BackColor = Color.Tomato;
        myDwell = 0;
      }
      return myDwell;
    }

    //Check sweeping frequency true or false plus response
    private long verifySweepFrequency(System.Windows.Forms.TextBox box)
    {
      // The box holds MHz and may contain decimals. In range, the result is Hz, truncated, so
      // 8000.5 gives 8000500000; out of range, unparsable or empty text gives 0.
      string myFreq = box.Text;       //in MHz!
      double myFrequency = 0;

      if ((double.TryParse(myFreq, out myFrequency) && (myFrequency <= deviceMaxFreqList[globalDeviceIndex]) && (myFrequency >= deviceMinFreqList[globalDeviceIndex])))
      {
        box.BackColor = Color.LightGreen;
      }
      else if (box.Text.Length == 0)
      {
        box.BackColor = Color.Empty;
        myFrequency = 0;
      }
      else
      {
        box.BackColor = Color.Tomato;
        myFrequency = 0;
      }

      return (long)(myFrequency*1e6);      //Hz
    }
    #endregion

    //SAVE AND START A SWEEP
    private void buttonSaveScan_Click(object sender, EventArgs e)
    {
      // After a successful send, Start is enabled unless LIST mode lacks two stored items; a
      // failed send disables it.
      if (this.sweepScanSave())
      {
        ((Button)sender).BackColor = Color.LightGreen;
        if (listModeIsReady())
        {
          buttonStart.Enabled = true;
        }
      }
      else
      {
        ((Button)sender).BackColor = Color.Tomato;
        buttonStart.Enabled = false;
      }
    }

    //Check dwell while you are typing
    private void textBoxSweepDwell_TextChanged(object sender, EventArgs e)
    {
      int myDwell = 0;
      // Colors the box while typing; sweepCalculate's verifySweepDwell then recolors the same box,
      // so empty text ends up with no color rather than salmon.
      if (int.TryParse(textBoxSweepDwell.Text, out myDwell) && (myDwell <= SWEEP_DWELL_MS_MAX) && (myDwell >= SWEEP_PLLDWELL))
      {
        ((TextBox)sender).BackColor = Color.LightGreen;
      }
      else
      {
        ((TextBox)sender).BackColor = Color.Salmon;
      }
      // Salmon on Send Settings marks settings changed since the last send.
      buttonSaveScan.BackColor = Color.Salmon;

      sweepCalculate();
    }

    //make sure the sweep is disabled until we've properly applied it
    private void comboSweepMode_TextChanged(object sender, EventArgs e)
    {
      buttonSaveScan.BackColor = Color.Salmon;
      sweepCalculate();
    }
    private void comboSweepDir_TextChanged(object sender, EventArgs e)
    {
      sweepCalculate();
      buttonSaveScan.BackColor = Color.Salmon;
    }
    //make sure the sweep is disabled until we've properly applied it
    private void textBoxSweepPoints_TextChanged(object sender, EventArgs e)
    {
      sweepCalculate();
      buttonSaveScan.BackColor = Color.Salmon;
    }
    //make sure the sweep is disabled until we've properly applied it
    private void textBoxSweepStart_TextChanged(object sender, EventArgs e)
    {
      sweepCalculate();
      buttonSaveScan.BackColor = Color.Salmon;
    }
    //make sure the sweep is disabled until we've properly applied it
    private void textBoxSweepStop_TextChanged(object sender, EventArgs e)
    {
      sweepCalculate();
      buttonSaveScan.BackColor = Color.Salmon;
    }

    //send a freeform command
    private void sendCustomCommand()
    {
      if (isConnected()){
        string myCommand = comboBoxCommand.Text;

        // Accepts commands of 1 to 31 characters.
        if (myCommand.Length > 0 && myCommand.Length < 32)
        {
          // *RST is sent without reading a reply, then the app resets, so the unit must be
          // connected again.
          if (myCommand.Equals("*RST"))
          {
            comboBoxCommand.Text = "";
            executeCommandAuto(myCommand, false, true);
            lostDeviceResetApp();
          }
          else if (myCommand.Equals("SYST:DBG?"))
          {
            executeCommandAuto(myCommand, true, true);
          }
          else
          {
            comboBoxCommand.Text = "";
            executeCommandAuto(myCommand, true, true);
          }

        }
      }
    }

    //enable or disable output
    private void sendOutputEnable(bool isOutputEnabled)
    {
      if (isOutputEnabled)
      {
        sendCommand("OUTP:STAT ON");
      }
      else
      {
        sendCommand("OUTP:STAT OFF");
      }
    }

    private void buttonRFON_Click(object sender, EventArgs e)
    {
      // The button colors are set without reading the output state back.
      sendOutputEnable(true);
      rfButtons(true);
    }

    private void buttonRFOFF_Click(object sender, EventArgs e)
    {
      sendOutputEnable(false);
      rfButtons(false);
    }

    private void ComboBoxCommand_KeyUp(object sender, KeyEventArgs e)
    {
      // Enter in the command box sends it like the button does.
      if (e.KeyCode == Keys.Return)
      {
        sendCustomCommand();
      }
    }

    /// <summary>
    /// Hidden Test button: after selecting LIST mode, it sends commands picked at random from this
    /// table, with random pauses of 5 to 499 ms, for as long as isConnected holds. The loop runs on
    /// the UI thread, so the form does not respond meanwhile.
    /// </summary>
    private void button1_Click_1(object sender, EventArgs e)
    {
      string[] watchList = new string[] { "FREQ:CW 5.1234GHz", "SYST:ERR?", "PWR 50", "PWR 99.5", "OUTP:STAT OFF", "OUTP:STAT ON", "SWE:MODE SCAN", "SWE:MODE LIST", "SWE:MODE LIST", "SWE:MODE LIST", "LIST:ADD 1.1ghz", "LIST:ADD 2.1444ghz", "LIST:ADD 1003.0305mhz", "LIST:ADD 6.1001ghz", "LIST:ADD 4.06ghz", "SWE:DWELL 100", "SWE:DWELL 1000", "SWE:DWELL 50", "INIT:IMM", "INIT:IMM", "INIT:IMM", "ATT 4.5", "ATTX2 4.5", "ATT 1", "ABORT", "LIST:CLEAR"};

      sendCommand("SWE:MODE LIST");
      Thread.Sleep(50);

      Random r = new Random();

      try
      {
      while (isConnected())
      {
          int rInt = r.Next(0, watchList.Length);
          sendCommand(watchList[rInt]);
          Thread.Sleep(r.Next(5, 500));
        } 
      }
      catch (System.Exception)
      {

      }

    }

    //Load list now
    private void buttonLoadList_Click(object sender, EventArgs e)
    {
      // The gray color and Update show the box as busy while LIST? is read.
      textBoxList.BackColor = Color.DarkGray;
      textBoxList.Text = "";
      textBoxList.Update();
      requestUnitList();
      textBoxList.BackColor = Color.Empty;
      textBoxList.Update();
    }

    private void textBoxVoltage_Click(object sender, EventArgs e)
    {
      getMyUSBvoltage();
    }

    private void textBoxTemperature_Click(object sender, EventArgs e)
    {
      getMyTemperature();
    }

    /// <summary>
    /// Watchdog tick every 1000 ms. On serial links a missing or closed port resets the app;
    /// otherwise the tick refreshes temperature and voltage. LAN links are not polled here.
    /// </summary>
    private void timerConnection_Tick(object sender, EventArgs e)
    {
      //This function is triggered every 1000ms
      //This timer should only be enabled if we are connected to the device

      if (!isLanDevice())
      {
        // isConnected is tested first, so a null connectedPort is never dereferenced.
        if ((!isConnected()) || (!connectedPort.IsOpen))
        {
          this.lostDeviceResetApp();
          return;
        }

        getMyTemperature();
        getMyUSBvoltage();
      }
    }

    //SAVE THE CURRENT SWEEP TO NON-VOLATILE!
    private void buttonSaveNVM_Click(object sender, EventArgs e)
    {
      // Requires the SCAN field checks to pass in any mode and asks for confirmation. It then
      // sends the settings, and *SAVESTATE stores them on the device.
      if (this.sweepScanChecker())
      {
        //get user approval first
        if (MessageBox.Show("Save all current settings to non-volatile memory as boot-up defaults?", "Save Settings?", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          if (this.sweepScanSave())
          {
            sendCommand("*SAVESTATE");
            statusBarAdd("Sweep saved to device memory.");
          }
          else
          {
            statusBarAdd("Sweep has errors!");
          }

        }
      }
    }

    //Take user to support site
    private void linkLabelSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Opens a support web page in the default handler.
      System.Diagnostics.Process.Start("https://www.zalsatec.com/downloads/");
    }
  }
}
