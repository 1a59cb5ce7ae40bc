namespace SweeperPro.Properties
{
  /// <summary>
  /// Strongly typed access to the pictures in Resources.resx.
  /// </summary>
  internal class Resources
  {
    private static global::System.Resources.ResourceManager resourceMan;

    internal static global::System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new global::System.Resources.ResourceManager("SweeperPro.Properties.Resources", typeof(Resources).Assembly);
        }
        return resourceMan;
      }
    }

    internal static global::System.Drawing.Bitmap dslogosquare90
    {
      get
      {
        return (global::System.Drawing.Bitmap)ResourceManager.GetObject("dslogosquare90");
      }
    }

    internal static global::System.Drawing.Bitmap sg22000pro_r1_fRONT
    {
      get
      {
        return (global::System.Drawing.Bitmap)ResourceManager.GetObject("sg22000pro_r1_fRONT");
      }
    }
  }
}
