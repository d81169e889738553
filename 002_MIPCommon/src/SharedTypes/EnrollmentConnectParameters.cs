/*
 * Carries the settings needed to enroll one device: identity, model, phone numbers, serial number,
 * client code, plan, bureau, time zone and panel communication options. An instance is either
 * filled with defaults or copied from a stored STU record. When copied, the model is resolved from
 * the record's model-name text or, if that is empty, from its product type. The static mapping
 * methods chain model to IPFast product type to generation. Each step folds several values into
 * fewer, so the chain cannot be run backwards to recover the exact model. CreateValidationRules
 * supplies the rules checked through the AbstractValidatedObject base.
 */
namespace MIPCommon.SharedTypes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using MIPCommon.Binding;
    using MIPCommon.Domain;
    using MIPCommon.STUMessages.IPFast;

    [Serializable]
    public class EnrollmentConnectParameters : AbstractValidatedObject
    {
        #region structs

        /// <summary>
        /// Each Description text is both the display name shown through the type converter and the
        /// text getModel compares a stored model name against via GetEnumValueFromDescription.
        /// Changing a text therefore changes which stored names resolve. Members have implicit
        /// values, so inserting one renumbers every member after it; Unknown sits mid-list with
        /// later models following it.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameTypeConverter))]
        public enum StuModels
        {
            [Description("Premier")]
            Premier,

            [Description("Serial")]
            Serial,

            [Description("OmniLink")]
            OmniLink,

            [Description("ELink")]
            ELink,

            [Description("GLink")]
            GLink,

            [Description("T4000")]
            T4000,

            [Description("T4000 Lite")]
            T4000_Lite,

            [Description("T4000 WELDAVEL")]
            T4000_WELDAVEL,

            [Description("Generic Skytunnel Device")]
            GenericSkyTunnelDevice,

            [Description("Integriti")]
            IntegritiSC,

            [Description("Integriti AC")]
            IntegritiAC,

            [Description("Infiniti SC")]
            InfinitiSC,

            [Description("Infiniti AC")]
            InfinitiAC,

            [Description("Infiniti SC Class 5")]
            InfinitiSC_Class5,

            [Description("Infiniti AC Class 5")]
            InfinitiAC_Class5,

            [Description("Inception")]
            Inception,

            [Description("IGM SkyGuard")]
            SkyGuard_IGM,

            [Description("Helix SkyGuard")]
            SkyGuard_Helix,

            [Description("Unknown")]
            Unknown,

            [Description("T4000 UltraLite")]
            T4000_UltraLite,

            [Description("T4000 Expander")]
            T4000X,

            [Description("T4000 Pro")]
            T4000Pro
        }

        /// <summary>
        /// Groups product types by generation; GetGenerationTypeOfProduct picks the member. Unknown
        /// carries no Description.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameTypeConverter))]
        public enum StuGenerationTypes
        {
            Unknown,

            [Description("Omnilink/E-Link/G-Link/Premier/Serial")]
            FE3000,

            [Description("Skytunnel Device")]
            IntegritiPanel,

            [Description("T4000 Security Communicator")]
            T4000
        }

        public enum EnrolmentSourceSystem
        {
            MIPClient,
            SkyCommand
        }

        #endregion structs

        /// <summary>
        /// Puts every property in a defined, non-null state, so the STU-based constructor, which
        /// chains here, only overwrites what the record supplies. The client code comes from
        /// STU.GetClientCode for 0, and the time zone is this machine's local zone.
        /// </summary>
        public EnrollmentConnectParameters()
        {
            this.DeviceID = Guid.Empty;
            this.Model = StuModels.Unknown;
            this.SerialNumber = string.Empty;
            this.PhonePrimary = string.Empty;
            this.PhoneBackup = string.Empty;
            this.ClientCode = STU.GetClientCode(0);
            this.SiteName = string.Empty;
            this.PlanID = Guid.Empty;
            this.BureauID = Guid.Empty;
            this.ClientTimeZoneID = TimeZoneInfo.Local.Id;
            this.ReportingFormat = EPanelReportingFormat.ContactID;
            this.SerialCommsMethod = EPanelCommsMethod.DiallerCap;
            this.SectelPanelType = ESecuritelPanelType.Default;
        }

        /// <summary>
        /// Runs the default constructor first, then copies the record. dbSTU.Plan must be non-null
        /// because its ID is read directly, while a null Bureau gives Guid.Empty. Phone and serial
        /// values pass through their property setters, so they are converted and upper-cased on the
        /// way in, and dbSTU.SerialNumber must be non-null for the upper-casing to succeed.
        /// </summary>
        public EnrollmentConnectParameters(STU dbSTU, string skyCommandUserName)
            : this()
        {
            this.DeviceID = dbSTU.ID;
            // Resolved from the record's model-name text or its product type; see getModel.
            this.Model = getModel(dbSTU);
            this.SerialNumber = dbSTU.SerialNumber;
            this.PhonePrimary = dbSTU.PhonePrimary;
            this.PhoneBackup = dbSTU.PhoneBackup;
            this.ClientCode = dbSTU.ClientCodeString;
            this.SiteName = dbSTU.STUName;
            this.PlanID = dbSTU.Plan.ID;
            this.BureauID = (dbSTU.Bureau != null) ? dbSTU.Bureau.ID : Guid.Empty;
            this.ClientTimeZoneID = dbSTU.TimeZoneIDString;
            this.ReportingFormat = dbSTU.ReportingFormat;
            this.SerialCommsMethod = dbSTU.PanelCommsMethod;
            this.SectelPanelType = dbSTU.SecuritelPanelType;
            this.SkyCommandWebUserName = skyCommandUserName;
        }

        public string SkyCommandWebUserName { get; set; } = "";

        public Guid DeviceID { get; set; }

        public StuModels Model { get; set; }

        private string m_strPrimaryPhoneNumber = string.Empty;

        private string m_strBackupPhoneNumber = string.Empty;

        /// <summary>
        /// Conversion runs in the setter and again in the getter, so a stored number has already
        /// been through ConvertAustralianPhoneNumberToSkyTunnelFormat once and is passed through it
        /// a second time on every read.
        /// </summary>
        public string PhonePrimary
        {
            get { return m_strPrimaryPhoneNumber.ConvertAustralianPhoneNumberToSkyTunnelFormat(); }
            set { m_strPrimaryPhoneNumber = value.ConvertAustralianPhoneNumberToSkyTunnelFormat(); }
        }

        public string PhoneBackup
        {
            get { return m_strBackupPhoneNumber.ConvertAustralianPhoneNumberToSkyTunnelFormat(); }
            set { m_strBackupPhoneNumber = value.ConvertAustralianPhoneNumberToSkyTunnelFormat(); }
        }

        private string m_serialNumber;

        /// <summary>
        /// Stored upper-cased with the invariant culture, e.g. "ab12" is kept as "AB12". A null
        /// value throws in the setter, so after construction this is never null, which the
        /// validation delegate's Contains call depends on.
        /// </summary>
        [Description("Serial Number")]
        public string SerialNumber
        {
            get
            {
                return m_serialNumber;
            }
            set
            {
                m_serialNumber = value.ToUpperInvariant();
            }
        }

        public string SiteName { get; set; }

        public string ClientCode { get; set; }

        public Guid PlanID { get; set; }

        public Guid BureauID { get; set; }

        public string ClientTimeZoneID { get; set; }

        public EPanelReportingFormat ReportingFormat { get; set; }

        public EPanelCommsMethod SerialCommsMethod { get; set; }

        public ESecuritelPanelType SectelPanelType { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it stays MIPClient, the enum's zero value, until
        /// assigned.
        /// </summary>
        public EnrolmentSourceSystem EnrolmentSource { get; set; }

        /// <summary>
        /// Derived from the current ClientCode on each call, so it follows any later reassignment
        /// of ClientCode.
        /// </summary>
        public uint GetMappedPanelID()
        {
            return STU.GetMappedPanelID(ClientCode);
        }

        /// <summary>
        /// Two-step lookup: Model becomes an IPFast product type, which then becomes a generation;
        /// for example T4000Pro becomes ProductType.T4000 in the first step.
        /// </summary>
        public StuGenerationTypes GetStuGenerationType()
        {
            return GetGenerationTypeOfProduct(GetProductType());
        }

        public IPFastMessage.ProductType GetProductType()
        {
            return GetProductTypeFromModel(Model);
        }

        /// <summary>
        /// DeviceID and ClientCode must be non-blank, and a third rule fails when the serial number
        /// contains "222222". That third rule is registered with the property name ClientCode even
        /// though its test reads SerialNumber.
        /// </summary>
        protected override List<AbstractValidationRule> CreateValidationRules()
        {
            return new List<AbstractValidationRule>()
                {
                    new NotNullOrBlankValidationRule("DeviceID", "Device not specified"),
                    new NotNullOrBlankValidationRule("ClientCode", "Must specify a valid serial or connection code"),
                    new DelegateValidationRule(
                        "ClientCode",
                        "Client Code not specified or invalid",
                        delegate
                        {
                            return
                                !SerialNumber.Contains(
                                    "222222");
                        })
                };
        }

        /// <summary>
        /// A non-empty ProductModelName takes precedence and is matched by Description text, e.g.
        /// "T4000 Lite" gives T4000_Lite. A null or empty name falls back to the coarser product
        /// type, so a T4000-type record without a name becomes plain T4000.
        /// </summary>
        private StuModels getModel(STU stu)
        {
            if (!string.IsNullOrEmpty(stu.ProductModelName))
            {
                return
                    EnumDisplayNameTypeConverter.GetEnumValueFromDescription<EnrollmentConnectParameters.StuModels>(
                        stu.ProductModelName);
            }
            else
            {
                return GetModelFromProduct(stu.ProductType);
            }
        }

        /// <summary>
        /// Collapses models into product types: all six T4000 variants give T4000, and the ten
        /// Integriti, Infiniti, Inception, SkyGuard and generic models give SkyTunnelDevice.
        /// Unknown, the only model not listed, and any undefined value fall to Unknown6.
        /// </summary>
        public static IPFastMessage.ProductType GetProductTypeFromModel(StuModels model)
        {
            switch (model)
            {
                case StuModels.Premier:
                    return IPFastMessage.ProductType.Premier;
                case StuModels.Serial:
                    return IPFastMessage.ProductType.Serial;
                case StuModels.OmniLink:
                    return IPFastMessage.ProductType.OmniLink;
                case StuModels.ELink:
                    return IPFastMessage.ProductType.ELink;
                case StuModels.GLink:
                    return IPFastMessage.ProductType.GLink;
                case StuModels.T4000:
                case StuModels.T4000_Lite:
                case StuModels.T4000_WELDAVEL:
                case StuModels.T4000_UltraLite:
                case StuModels.T4000X:
                case StuModels.T4000Pro:
                    return IPFastMessage.ProductType.T4000;

                case StuModels.GenericSkyTunnelDevice:
                case StuModels.IntegritiSC:
                case StuModels.IntegritiAC:
                case StuModels.InfinitiSC:
                case StuModels.InfinitiAC:
                case StuModels.InfinitiSC_Class5:
                case StuModels.InfinitiAC_Class5:
                case StuModels.Inception:
                case StuModels.SkyGuard_IGM:
                case StuModels.SkyGuard_Helix:
                    return IPFastMessage.ProductType.SkyTunnelDevice;
                default:
                    return IPFastMessage.ProductType.Unknown6;
            }
        }

        /// <summary>
        /// Each product type maps back to a single representative model, so a round trip loses
        /// detail: InfinitiAC goes to SkyTunnelDevice and comes back as GenericSkyTunnelDevice.
        /// Unknown5, Unknown6 and unlisted values give Unknown.
        /// </summary>
        public static StuModels GetModelFromProduct(IPFastMessage.ProductType prodType)
        {
            switch (prodType)
            {
                case IPFastMessage.ProductType.Premier:
                    return StuModels.Premier;
                case IPFastMessage.ProductType.Serial:
                    return StuModels.Serial;
                case IPFastMessage.ProductType.OmniLink:
                    return StuModels.OmniLink;
                case IPFastMessage.ProductType.ELink:
                    return StuModels.ELink;
                case IPFastMessage.ProductType.GLink:
                    return StuModels.GLink;
                case IPFastMessage.ProductType.T4000:
                    return StuModels.T4000;
                case IPFastMessage.ProductType.SkyTunnelDevice:
                    return StuModels.GenericSkyTunnelDevice;
                case IPFastMessage.ProductType.Unknown5:
                case IPFastMessage.ProductType.Unknown6:
                default:
                    return StuModels.Unknown;
            }
        }

        /// <summary>
        /// Works on the product type's underlying byte value. Values 0 to 4 give FE3000, 5 and 6
        /// give Unknown, and above 6 only T4000 and SkyTunnelDevice are recognised. For example, 3
        /// passes both tests and returns FE3000, while 5 passes the outer test, fails the inner one
        /// and drops to the final return.
        /// </summary>
        public static StuGenerationTypes GetGenerationTypeOfProduct(IPFastMessage.ProductType prodType)
        {
            if ((byte)prodType <= 6)
            {
                if ((byte)prodType <= 4)
                {
                    return StuGenerationTypes.FE3000;
                }
            }
            else
            {
                switch (prodType)
                {
                    case IPFastMessage.ProductType.T4000:
                        return StuGenerationTypes.T4000;
                    case IPFastMessage.ProductType.SkyTunnelDevice:
                        return StuGenerationTypes.IntegritiPanel;
                }
            }
            // Reached for 5, 6 and any value above 6 that the switch does not name.
            return StuGenerationTypes.Unknown;
        }
    }
}
