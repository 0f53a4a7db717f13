  /*
   * Describes an rLeaf device on one port, with its module IDs, optional default and current motor
   * values and a list of presets, and saves it to or rebuilds it from an XML element. SaveToXml
   * writes the attributes port, num and ModuleIDs and child elements holding semicolon-joined
   * values, and ParseXml reads the same names back, so the two must change together.
   */
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml.Linq;

  namespace telmeren.rLeaf.Serial
  {
    /// <summary>
    /// holds information about a rLeaf module
    /// </summary>
    public class rLeafInfo
    {
      public byte Port { get; private set; }
      public byte NumberOfModules { get; private set; }
      public List<int> ModuleIDs = new List<int>();
      public List<Preset> Presets = new List<Preset>();

      public const byte Version = 50;

      public MotorValues DefaultValues;
      public MotorValues CurrentValues;

      /// <summary>
      /// Used only by ParseXml, which assigns the properties itself after construction.
      /// </summary>
      private rLeafInfo() { }

      public rLeafInfo(byte Port, byte NumberOfModules)
      {
        this.Port = Port;
        this.NumberOfModules = NumberOfModules;

        for (int i = 0; i < NumberOfModules; i++)
        {
          // Generated IDs start at 3, so two modules get IDs 3 and 4.
          ModuleIDs.Add(3 + i);
        }
      }

      public rLeafInfo(byte Port, byte NumberOfModules, List<int> moduleIDs) : this(Port, NumberOfModules)
      {
        // Replaces the generated IDs with the given list, whose length is not checked against
        // NumberOfModules.
        ModuleIDs = moduleIDs;
      }

      public override string ToString()
      {
        return "rLeaf: Port:" + Port.ToString() + " #Mod:" + NumberOfModules.ToString();
      }

      #region XML
      public void SaveToXml(XElement x)
      {
        // Clearing the element first means repeated saves into the same element do not duplicate
        // attributes or children.
        x.RemoveAll();
        x.Add(new XAttribute("port", Port.ToString()));
        x.Add(new XAttribute("num", NumberOfModules.ToString()));
        x.Add(new XAttribute("ModuleIDs", String.Join(";", ModuleIDs.ToArray())));

        // Null motor values are not written, and ParseXml then leaves the matching field null.
        if (DefaultValues != null)
        {
          x.Add(new XElement("DefaultValues", DefaultValues.ToCSV(';')));
        }
        if (CurrentValues != null)
        {
          x.Add(new XElement("CurrentValues", CurrentValues.ToCSV(';')));
        }
        var presets = new XElement("Presets");
        foreach (var p in Presets)
        {
          presets.Add(
            new XElement("Preset", new XAttribute("ID", p.ID), String.Join(";", p.values))
          );
        }
        x.Add(presets);

      }
      public static rLeafInfo ParseXml(XElement x)
      {
        var info = new rLeafInfo();
        info.Port = byte.Parse(x.Attribute("port").Value);
        info.NumberOfModules = byte.Parse(x.Attribute("num").Value);
        // Empty entries are dropped, so an empty attribute gives an empty list, while a
        // non-numeric entry makes int.Parse throw.
        info.ModuleIDs = new List<int>(
          x.Attribute("ModuleIDs").Value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList()
           );
        if (x.Element("DefaultValues") != null)
        {
          info.DefaultValues = new MotorValues(x.Element("DefaultValues").Value);
        }
        if (x.Element("CurrentValues") != null)
        {
          info.CurrentValues = new MotorValues(x.Element("CurrentValues").Value);
        }
        // Without a Presets element, the list from the field initializer stays empty.
        if (x.Element("Presets") != null)
        {
          info.Presets = new List<Preset>();
          var presets = x.Element("Presets").Elements("Preset");
          foreach (var p in presets)
          {
            // Each preset value is parsed as a byte, so a value above 255 throws an
            // OverflowException.
            info.Presets.Add(
              new Preset(p.Attribute("ID").Value, Array.ConvertAll(p.Value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries), byte.Parse))
            );
          }
        }

        return info;
      }
      #endregion

    }
  }
