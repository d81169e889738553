/*
 * Describes what each product type supports and builds its default list of 48 STU inputs. The
 * predicates, GetZoneCount and GetDefaultSTUInputs each branch on ProductType alone and share no
 * state. GetDefaultSTUInputs first fills a generic list. It then hands that list to one of two
 * private helpers, which overwrite names and Enabled flags in place. Finally it applies
 * per-product overrides, so the helper must run before those overrides.
 */
using MIPCommon.Domain;
using System.Collections.Generic;
using static MIPCommon.STUMessages.IPFast.IPFastMessage;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
  public static class ProductTypeInfo
  {
    /// <summary>
    /// Each capability check below lists the supported types in one arm, and every other type falls
    /// to the discard arm and gets false.
    /// </summary>
    public static bool HasSecuritel(ProductType productType)
    {
      return productType switch
      {
        ProductType.Serial or ProductType.OmniLink or ProductType.ELink or ProductType.GLink => true,
        _ => false
      };
    }

    public static bool HasDiallerCaptureAdemcoFast(ProductType productType)
    {
      return productType switch
      {
        ProductType.Premier or ProductType.OmniLink or ProductType.ELink or ProductType.GLink => true,
        _ => false
      };
    }

    public static bool HasDiallerCapture(ProductType productType)
    {
      return productType switch
      {
        ProductType.T4000 or ProductType.Premier or ProductType.OmniLink or ProductType.ELink or ProductType.GLink => true,
        _ => false
      };
    }

    public static bool HasDiallerCaptureIRFast(ProductType productType)
    {
      return productType switch
      {
        ProductType.T4000 => true,
        _ => false
      };
    }

    public static bool HasPSTNLine(ProductType productType)
    {
      return productType switch
      {
        ProductType.T4000 or ProductType.OmniLink or ProductType.Premier or ProductType.ELink or ProductType.GLink => true,
        _ => false
      };
    }

    public static bool HasPSTNDialler(ProductType productType)
    {
      return productType switch
      {
        ProductType.Premier => true,
        _ => false
      };
    }

    /// <summary>
    /// A type with no arm, SkyTunnelDevice included, gets 0 zones. For example, Premier gives 10
    /// and T4000 gives 1.
    /// </summary>
    public static int GetZoneCount(ProductType productType)
    {
      return productType switch
      {
        ProductType.Premier => 10,
        ProductType.Serial => 4,
        ProductType.OmniLink => 2,
        ProductType.ELink => 2,
        ProductType.GLink => 2,
        ProductType.T4000 => 1,
        _ => 0
      };
    }

    public static bool HasBatteryTest(ProductType productType)
    {
      return productType switch
      {
        ProductType.T4000 => true,
        _ => false
      };
    }

    public static bool HasTestReport(ProductType productType)
    {
      return productType switch
      {
        ProductType.T4000 => true,
        _ => false
      };
    }

    public static bool HasFirmwareUpdate(ProductType productType)
    {
      return productType switch
      {
        ProductType.T4000 => true,
        _ => false
      };
    }

    /// <summary>
    /// Inverted form: only SkyTunnelDevice is excluded, so any other value, including one with no
    /// arm elsewhere, returns true.
    /// </summary>
    public static bool HasRemoteControl(ProductType productType)
    {
      return productType switch
      {
        ProductType.SkyTunnelDevice => false,
        _ => true
      };
    }

    internal static bool IsRemoteControllable(ProductType productType)
    {
      return productType switch
      {
        ProductType.SkyTunnelDevice => false,
        _ => true
      };
    }


    /// <summary>
    /// convertLegacy is attached to every input as its STU and, for Serial and Premier, also
    /// decides which inputs are switched off. When it is null the inputs carry no STU and the
    /// legacy switches are skipped.
    /// </summary>
    public static List<STUInput> GetDefaultSTUInputs(ProductType productType, STU convertLegacy = null)
    {
      var inputs = new List<STUInput>();
      // Builds indexes 0 to 47, each named from its 1-based position (index 0 becomes "Input 1",
      // index 47 becomes "Input 48") and all disabled. Both helpers write up to index 47, so they
      // rely on this count.
      for (var i = 0; i < 48; i++)
      {
        inputs.Add(new STUInput()
        {
          InputIndex = i,
          Name = "Input " + (i + 1),
          Enabled = false,
          STU = convertLegacy
        });
      }

      // With no default case, SkyTunnelDevice and any unlisted type keep the generic names with
      // every input disabled.
      switch (productType)
      {
        case ProductType.T4000:
          SetT4000InputTypeNames(inputs);
          break;
        case ProductType.OmniLink:
        case ProductType.ELink:
        case ProductType.GLink:
          SetOmniInputTypeNames(inputs);
          // These overrides must follow SetOmniInputTypeNames, which would otherwise reset them.
          // Net result: 0, 3, 5, 6, 7, 15, 17 and 39 are enabled, and 47 is turned off again.
          inputs[36].Enabled = false;
          inputs[39].Enabled = true;
          inputs[47].Enabled = false;
          break;
        case ProductType.Serial:
        case ProductType.Premier:
          SetOmniInputTypeNames(inputs);
          // Starting from the helper's set of 0, 3, 5, 6, 7, 15, 17 and 47, the legacy flags can
          // drop 15 and 17, or 5.
          if (convertLegacy != null)
          {
            if (convertLegacy.DisablePSTNLineMonitoring)
            {
              inputs[15].Enabled = false;
              inputs[17].Enabled = false;
            }
            if (convertLegacy.DisableACFail)
            {
              inputs[5].Enabled = false;
            }
          }
          break;
        case ProductType.SkyTunnelDevice:
          break;
  
      }


      return inputs;
    }

    /// <summary>
    /// Renames all 48 entries. It then enables only index 12 and marks index 0 as SealAlarmOnly, so
    /// every other T4000 input stays disabled.
    /// </summary>
    private static void SetT4000InputTypeNames(List<STUInput> inputs)
    {
      inputs[0].Name = "Dialler Disabled";
      inputs[1].Name = "Local Arm/Disarm";
      inputs[2].Name = "Local Night Arm Disarm";
      inputs[3].Name = "Local Trouble";
      inputs[4].Name = "Local Zonecode0";
      inputs[5].Name = "Local AC Fail";
      inputs[6].Name = "Local Battery Fail";
      inputs[7].Name = "Local Bell";
      inputs[8].Name = "Local Fire";
      inputs[9].Name = "Local Aux Panic";
      inputs[10].Name = "Local Duress Alarm";
      inputs[11].Name = "Local Zone 1";
      inputs[12].Name = "Local Zone 2";
      inputs[13].Name = "Local Zone 3";
      inputs[14].Name = "Local Zone 4";
      inputs[15].Name = "Local Line Tamper";
      inputs[16].Name = "Local Line Fail";
      inputs[17].Name = "Local Zone 5";
      inputs[18].Name = "Local Zone 6";
      inputs[19].Name = "Local Zone 7";
      inputs[20].Name = "Local Zone 8";
      inputs[21].Name = "Local Zone 9";
      inputs[22].Name = "Local Zone 10";
      inputs[23].Name = "Local Zone 11";
      inputs[24].Name = "Local Zone 12";
      inputs[25].Name = "Local Fail To Arm";
      inputs[26].Name = "Local Fail To Disarm";
      inputs[27].Name = "Local Fail To Test";
      inputs[28].Name = "Local Walk Test";
      inputs[29].Name = "Local Zonecode1";
      inputs[30].Name = "Local Zonecode2";
      inputs[31].Name = "Local Zonecode3";
      inputs[32].Name = "Local Zonecode4";
      inputs[33].Name = "Local Zonecode5";
      inputs[34].Name = "Local Zonecode6";
      inputs[35].Name = "Local Zonecode7";
      inputs[36].Name = "Local Zonecode8";
      inputs[37].Name = "Local Zonecode9";
      inputs[38].Name = "Local Zonecode10";
      inputs[39].Name = "Local Zonecode11";
      inputs[40].Name = "Local Zonecode12";
      inputs[41].Name = "Local Alarm Cleared by S/V";
      inputs[42].Name = "Local Late to Close";
      inputs[43].Name = "Local Samples Missed";
      inputs[44].Name = "Local User Alarm Cleared by S/V";
      inputs[45].Name = "Local Walk Test Entered";
      inputs[46].Name = "Local Walk Test Exited";
      inputs[47].Name = "Local S/V Alarm Cleared";

      inputs[12].Enabled = true;
      inputs[0].SealAlarmOnly = true;
    }

    /// <summary>
    /// Renames all 48 entries and enables eight of them: 0, 3, 5, 6, 7, 15, 17 and 47. Callers then
    /// adjust this set per product.
    /// </summary>
    private static void SetOmniInputTypeNames(List<STUInput> inputs)
    {
      inputs[0].Name = "CS IRLine Tamper";
      inputs[1].Name = "CS IRLine Fail";
      inputs[2].Name = "CS QUAD";
      inputs[3].Name = "CS Send IR Line Fail";
      inputs[4].Name = "CS SendIRQual";
      inputs[5].Name = "CS Send AC Restore";
      inputs[6].Name = "CS Batt Restore";
      inputs[7].Name = "CS BellRestore";
      inputs[8].Name = "CS FireRing";
      inputs[9].Name = "CS PanicEmerg";
      inputs[10].Name = "CS SendDURESS";
      inputs[11].Name = "CS Alarm Report";
      inputs[12].Name = "CS BPAlarm";
      inputs[13].Name = "CS BPFLT";
      inputs[14].Name = "CS Hold Up";
      inputs[15].Name = "CS Fail to Arm";
      inputs[16].Name = "CS SendNegPCTest";
      inputs[17].Name = "CS SendPosPCText";
      inputs[18].Name = "CS SendPosSubscriber";
      inputs[19].Name = "CS SendPosAccCTR";
      inputs[20].Name = "CS Input 05";
      inputs[21].Name = "CS Input 06";
      inputs[22].Name = "CS Input 07";
      inputs[23].Name = "CS Input 08";
      inputs[24].Name = "CS Input 09";
      inputs[25].Name = "CS Input 10";
      inputs[26].Name = "CS Input 11";
      inputs[27].Name = "CS Input 12";
      inputs[28].Name = "CS Input 13";
      inputs[29].Name = "CS Input 14";
      inputs[30].Name = "CS Input 15";
      inputs[31].Name = "CS Input 16";
      inputs[32].Name = "CS Input 17";
      inputs[33].Name = "CS Input 18";
      inputs[34].Name = "CS Input 19";
      inputs[35].Name = "CS Input 20";
      inputs[36].Name = "CS Text Line Coded in Zone 5";
      inputs[37].Name = "CS Fail To Set";
      inputs[38].Name = "CS Late To Set";
      inputs[39].Name = "CS Fail To Text";
      inputs[40].Name = "CS Clear from Text Line";
      inputs[41].Name = "CS AC Fail";
      inputs[42].Name = "CS PrintFailed";
      inputs[43].Name = "TX2Create";
      inputs[44].Name = "TX2Card";
      inputs[45].Name = "TX2Enter";
      inputs[46].Name = "TX2Leave";
      inputs[47].Name = "CS SendBattery Fail";

      inputs[0].Enabled = true;
      inputs[3].Enabled = true;
      inputs[5].Enabled = true;
      inputs[6].Enabled = true;
      inputs[7].Enabled = true;
      inputs[15].Enabled = true;
      inputs[17].Enabled = true;
      inputs[47].Enabled = true;
    }
  }
}
