/*
 * Holds a panel's comms method, reporting format and Securitel panel type for enrollment, and
 * turns them into the byte codes the STU uses. The instance methods read the properties and pass
 * them to static mappings, which callers can also use directly. GetSectelPanelTypeFromPM maps
 * numeric values back to panel types.
 */
namespace MIPCommon.SharedTypes
{
 using System;

  [Serializable]
  public class EnrollmentCommsParameters
  {
    /// <summary>
    /// Defaults to DiallerCap, so a new instance reports comms type 1 until this is changed.
    /// </summary>
    public MIPCommon.Domain.EPanelCommsMethod SerialCommsMethod { get; set; } = MIPCommon.Domain.EPanelCommsMethod.DiallerCap;
    public EnrollmentCommsParameters() { }

    public MIPCommon.Domain.EPanelReportingFormat ReportingFormat { get; set; }
    public MIPCommon.Domain.ESecuritelPanelType SectelPanelType { get; set; }
    public byte GetSTUPanelType() { return GetSTUPanelType(SectelPanelType); }
    /// <summary>
    /// Returns 2 only for Sectel; the listed methods and any other value give 1.
    /// </summary>
    public byte GetCommsType()
    {
      switch (SerialCommsMethod)
      {
        case MIPCommon.Domain.EPanelCommsMethod.ConceptHL:
        case MIPCommon.Domain.EPanelCommsMethod.DiallerCap:
        case MIPCommon.Domain.EPanelCommsMethod.LegacyHL:
        case MIPCommon.Domain.EPanelCommsMethod.DiallerCapAdemcoFast:
          return 1;

        case MIPCommon.Domain.EPanelCommsMethod.Sectel:
          return 2;

        default:
          return 1;
      }
    }
    /// <summary>
    /// NX shares code 1 with Concept3000, so GetSectelPanelTypeFromPM(1) returns Concept3000, not
    /// NX. Types not listed give 0.
    /// </summary>
    public static byte GetSTUPanelType(MIPCommon.Domain.ESecuritelPanelType sectelPanelType)
    {
      switch (sectelPanelType)
      {
        case MIPCommon.Domain.ESecuritelPanelType.Default: return 0;
        case MIPCommon.Domain.ESecuritelPanelType.Concept3000: return 1;
        case MIPCommon.Domain.ESecuritelPanelType.Concept2000: return 2;
        case MIPCommon.Domain.ESecuritelPanelType.Tecom: return 3;
        case MIPCommon.Domain.ESecuritelPanelType.Solution: return 4;
        case MIPCommon.Domain.ESecuritelPanelType.DSC: return 5;
        case MIPCommon.Domain.ESecuritelPanelType.NX: return 1;
        default: return 0;
      }
    }
    /// <summary>
    /// Values outside 0 to 5 fall back to Default, the same as 0.
    /// </summary>
    public static MIPCommon.Domain.ESecuritelPanelType GetSectelPanelTypeFromPM(int nPMValue)
    {
        switch (nPMValue)
        {
            case 0: return MIPCommon.Domain.ESecuritelPanelType.Default;
            case 1: return MIPCommon.Domain.ESecuritelPanelType.Concept3000;
            case 2: return MIPCommon.Domain.ESecuritelPanelType.Concept2000;
            case 3: return MIPCommon.Domain.ESecuritelPanelType.Tecom;
            case 4: return MIPCommon.Domain.ESecuritelPanelType.Solution;
            case 5: return MIPCommon.Domain.ESecuritelPanelType.DSC;
            default: return MIPCommon.Domain.ESecuritelPanelType.Default;
        }
    }
  }
}
