/*
 * Holds a panel's comms method, reporting format and Securitel panel type, and converts them to
 * single-byte codes. It also turns an integer value back into a panel type. A new instance starts
 * with DiallerCap, so GetCommsType returns 0x01 until the method is changed.
 */
using MIPCommon.Domain;
using System;

namespace MIPCommon.SharedTypes
{
  [Serializable]
  public class EnrollmentCommsParameters
  {
    public EPanelCommsMethod SerialCommsMethod { get; set; } = EPanelCommsMethod.DiallerCap;

    public EnrollmentCommsParameters()
    {
    }

    public EPanelReportingFormat ReportingFormat { get; set; }
    public ESecuritelPanelType SectelPanelType { get; set; }

    public byte GetSTUPanelType()
    {
      return GetSTUPanelType(SectelPanelType);
    }

    public byte GetCommsType()
    {
      // Only Sectel gives 0x02. Every other method, including any value with no case, gives 0x01.
      switch (SerialCommsMethod)
      {
        case EPanelCommsMethod.DiallerCap:
        case EPanelCommsMethod.DiallerCapAdemcoFast:
          return 0x01; //Ademco Fast
        case EPanelCommsMethod.LegacyHL:
          return 0x01;
        case EPanelCommsMethod.Sectel:
          return 0x02;
        case EPanelCommsMethod.ConceptHL:
          return 0x01;
        default:
          return 0x01;
      }
    }

    public static byte GetSTUPanelType(ESecuritelPanelType sectelPanelType)
    {
      switch (sectelPanelType)
      {
        case ESecuritelPanelType.Default:
          return 0x00;
        // NX and Concept3000 share code 0x01.
        case ESecuritelPanelType.NX:
        case ESecuritelPanelType.Concept3000:
          return 0x01;
        case ESecuritelPanelType.Concept2000:
          return 0x02;
        case ESecuritelPanelType.Tecom:
          return 0x03;
        case ESecuritelPanelType.Solution:
          return 0x04;
        case ESecuritelPanelType.DSC:
          return 0x05;
        default:
          return 0x00;
      }
    }

    /// <summary>
    /// Values outside 0 to 5, such as -1 or 6, return Default. Because 1 maps only to Concept3000,
    /// NX passed through GetSTUPanelType and back here comes out as Concept3000.
    /// </summary>
    public static ESecuritelPanelType GetSectelPanelTypeFromPM(int nPMValue)
    {
      switch(nPMValue)
      {
        case 0: return ESecuritelPanelType.Default;
        case 1: return ESecuritelPanelType.Concept3000;
        case 2: return ESecuritelPanelType.Concept2000;
        case 3: return ESecuritelPanelType.Tecom;
        case 4: return ESecuritelPanelType.Solution;
        case 5: return ESecuritelPanelType.DSC;

        default:
          return ESecuritelPanelType.Default;


      }
    }


  }
}
