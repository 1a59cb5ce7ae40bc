// Stand-in for the RF signal generator, a device that is not rebuilt here: a plain unit that keeps
// its state and answers the program's commands over TCP port 10001 at the address given at start
// (the serial port reaches it through socat, see stubs/run.sh), and answers the Search broadcast
// on UDP port 30718. Usage:
//   SigGenStub.exe address maker model serial firmware hardwareRev referenceGeneration referenceStatus
//                  channels [search]
// referenceGeneration is 1 (10 MHz) or 2 (100 MHz); referenceStatus is INTLOCK, EXTLOCK, MISSING,
// CONFLICT, FREE or UNLOCKED.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SigGenStub
{
  public class SignalGenerator : IDisposable
  {
    private const int LAN_PORT = 10001;
    private const int SEARCH_PORT = 30718;

    //the settings one channel keeps
    private class Channel
    {
      public String Mode = "SCAN";
      public float Power = 0;
      public bool RfOn = false;
      public long StartHz = 2000000000;
      public long StopHz = 4000000000;
      public int Points = 11;
      public int Dwell = 100;
      public String Direction = "UP";
      public int Continuous = 0;
      public List<long> List = new List<long>();
    }

    public String Volts = "5.02";
    public String TempC = "35.5";
    public readonly List<String> Received = new List<String>();
    public readonly String Address;

    private readonly bool answerSearch;
    private readonly String identity;
    private readonly String revision;
    private readonly int referenceGeneration;
    private readonly String referenceStatus;
    private Channel[] channels;
    private int channel = 0;
    private String lastError = "0,No error";
    private TcpListener listener;
    private UdpClient searchListener;
    private readonly List<TcpClient> links = new List<TcpClient>();

    public SignalGenerator(String address, String maker, String model, int serial, String firmware, int hardwareRev, int referenceGeneration, String referenceStatus, int channelCount, bool answerSearch)
    {
      this.Address = address;
      this.answerSearch = answerSearch;
      this.identity = maker + "," + model + "," + serial + ",V" + firmware;
      this.revision = "Rev " + hardwareRev;
      this.referenceGeneration = referenceGeneration;
      this.referenceStatus = referenceStatus;
      this.channels = new Channel[channelCount];
      reset();
    }

    public static void Main(String[] args)
    {
      Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
      new SignalGenerator(args[0], args[1], args[2], int.Parse(args[3]), args[4], int.Parse(args[5]), int.Parse(args[6]), args[7], int.Parse(args[8]), args.Length > 9).Start();
      Console.WriteLine("Unit " + args[2] + " listening on " + args[0] + ":" + LAN_PORT);
      Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
      listener = new TcpListener(IPAddress.Parse(Address), LAN_PORT);
      listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
      listener.Start();
      startThread(acceptClients);
      if (answerSearch)
      {
        searchListener = new UdpClient(new IPEndPoint(IPAddress.Any, SEARCH_PORT));
        startThread(answerSearches);
      }
    }

    //switched off: the open links drop too
    public void Dispose()
    {
      listener.Stop();
      lock (links)
      {
        links.ForEach(link => link.Close());
      }
      if (searchListener != null)
      {
        searchListener.Close();
      }
    }

    private static void startThread(ThreadStart work)
    {
      Thread thread = new Thread(work);
      thread.IsBackground = true;
      thread.Start();
    }

    private void acceptClients()
    {
      try
      {
        while (true)
        {
          TcpClient client = listener.AcceptTcpClient();
          lock (links)
          {
            links.Add(client);
          }
          startThread(() => serve(client));
        }
      }
      catch (Exception)
      {
        //listener stopped
      }
    }

    //one link: a command a line, a reply line for each query, written in one piece
    private void serve(TcpClient client)
    {
      try
      {
        using (client)
        {
          NetworkStream stream = client.GetStream();
          StreamReader reader = new StreamReader(stream, Encoding.ASCII);
          String line;
          while ((line = reader.ReadLine()) != null)
          {
            String reply = Handle(line.Trim());
            if (reply != null)
            {
              Byte[] bytes = Encoding.ASCII.GetBytes(reply + "\r\n");
              stream.Write(bytes, 0, bytes.Length);
            }
          }
        }
      }
      catch (Exception)
      {
        //link dropped
      }
    }

    //the discovery packet 00 00 00 F6 is answered with the model, from this unit's address
    private void answerSearches()
    {
      try
      {
        while (true)
        {
          IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
          Byte[] packet = searchListener.Receive(ref sender);
          if (packet.Length == 4 && packet[3] == 0xF6)
          {
            Byte[] answer = Encoding.ASCII.GetBytes(identity);
            searchListener.Send(answer, answer.Length, sender);
          }
        }
      }
      catch (Exception)
      {
        //listener closed
      }
    }

    private void reset()
    {
      for (int i = 0; i < channels.Length; i++)
      {
        channels[i] = new Channel();
      }
      channel = 0;
    }

    //a query gets its reply, a set command changes the state and gets none (null)
    public String Handle(String command)
    {
      lock (this)
      {
        Received.Add(command);
        Channel ch = channels[channel];
        String[] parts = command.Split(new char[] { ' ' }, 2);
        String name = parts[0].ToUpperInvariant();
        String value = parts.Length > 1 ? parts[1].Trim() : "";
        if (command.EndsWith("?"))
        {
          return query(command.ToUpperInvariant(), ch);
        }
        if (!set(name, value.ToUpperInvariant(), ch))
        {
          lastError = "-100,Command error";
        }
        return null;
      }
    }

    private String query(String command, Channel ch)
    {
      switch (command)
      {
        case "*PING?": return "PONG!";
        case "*IDN?": return identity;
        case "*REV?": return revision;
        case "*REFFREQ?":
        case "SYSREF FREQ?": return referenceGeneration == 2 ? "100MHZ" : "10MHZ";
        case "SYSREF STATUS?": return referenceStatus;
        case "*EXTREF?": return referenceStatus.StartsWith("EXT") ? "ON" : "OFF";
        case "*INTREF?": return referenceStatus.StartsWith("INT") ? "ON" : "OFF";
        case "*SYSVOLTS?": return Volts;
        case "*TEMPC?": return TempC;
        case "SYST:ERR?":
          String error = lastError;
          lastError = "0,No error";
          return error;
        case "CHANNEL?":
          if (channels.Length > 1)
          {
            return (channel + 1).ToString();
          }
          break;
        case "SWE:MODE?": return ch.Mode;
        case "POWER?": return ch.Power.ToString("0.00", CultureInfo.InvariantCulture) + "dBm";
        case "OUTP:STAT?": return ch.RfOn ? "ON" : "OFF";
        case "FREQ:START?": return ch.StartHz + "HZ";
        case "FREQ:STOP?": return ch.StopHz + "HZ";
        case "SWE:POINTS?": return ch.Points.ToString();
        case "SWE:DWELL?": return ch.Dwell.ToString();
        case "LIST:DIR?": return ch.Direction;
        case "INIT:CONT?": return ch.Continuous.ToString();
        case "LIST:SIZE?": return ch.List.Count.ToString();
        case "LIST?": return String.Join(",", ch.List.ConvertAll(hz => hz + "HZ"));
      }
      lastError = "-113,Undefined header";
      return "ERROR";
    }

    private bool set(String name, String value, Channel ch)
    {
      long hz;
      int number;
      switch (name)
      {
        case "CHANNEL":
          if (int.TryParse(value, out number) && number >= 1 && number <= channels.Length)
          {
            channel = number - 1;
            return true;
          }
          return false;
        case "SWE:MODE":
          return setChoice(value, ref ch.Mode, "LIST", "SCAN");
        case "POWER":
          float power;
          if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out power))
          {
            ch.Power = power;
            return true;
          }
          return false;
        case "OUTP:STAT":
          if (value == "ON" || value == "OFF")
          {
            ch.RfOn = value == "ON";
            return true;
          }
          return false;
        case "FREQ:START":
          return setHz(value, ref ch.StartHz);
        case "FREQ:STOP":
          return setHz(value, ref ch.StopHz);
        case "LIST:ADD":
          if (parseHz(value, out hz))
          {
            ch.List.Add(hz);
            return true;
          }
          return false;
        case "SWE:POINTS":
          return setNumber(value, ref ch.Points);
        case "SWE:DWELL":
          return setNumber(value, ref ch.Dwell);
        case "LIST:DIR":
          return setChoice(value, ref ch.Direction, "UP", "DOWN");
        case "INIT:CONT":
          return setNumber(value, ref ch.Continuous);
        case "LIST:CLEAR":
          ch.List.Clear();
          return true;
        case "INIT:IMM":
          ch.RfOn = true;
          return true;
        case "ABORT":
          ch.RfOn = false;
          return true;
        case "*RST":
          reset();
          return true;
        case "*CLS":
          lastError = "0,No error";
          return true;
        case "*SAVESTATE":
          return true;
      }
      return false;
    }

    //a rejected value leaves the setting as it was
    private static bool setNumber(String value, ref int setting)
    {
      int number;
      if (int.TryParse(value, out number))
      {
        setting = number;
        return true;
      }
      return false;
    }

    private static bool setHz(String value, ref long setting)
    {
      long hz;
      if (parseHz(value, out hz))
      {
        setting = hz;
        return true;
      }
      return false;
    }

    private static bool setChoice(String value, ref String setting, params String[] choices)
    {
      if (Array.IndexOf(choices, value) >= 0)
      {
        setting = value;
        return true;
      }
      return false;
    }

    //"1500MHZ", "2GHZ", "2500000000HZ" or a bare number of Hz
    private static bool parseHz(String text, out long hz)
    {
      String[] units = { "GHZ", "MHZ", "KHZ", "HZ" };
      long[] multipliers = { 1000000000, 1000000, 1000, 1 };
      long multiplier = 1;
      for (int i = 0; i < units.Length; i++)
      {
        if (text.EndsWith(units[i]))
        {
          text = text.Substring(0, text.Length - units[i].Length);
          multiplier = multipliers[i];
          break;
        }
      }
      decimal number;
      bool isNumber = decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && number > 0;
      hz = isNumber ? (long)(number * multiplier) : 0;
      return isNumber;
    }
  }
}
