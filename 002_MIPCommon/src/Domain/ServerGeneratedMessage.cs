/*
 * Describes one server-generated message record that NHibernate persists to the ServerMessages
 * table. Each record holds a message type, display text, description and an enabled flag, plus two
 * groups of numbers: a code/group/point triple and a module type/number/zone/area quadruple.
 * GetDefaultValues builds a fresh dictionary of the built-in defaults, keyed by
 * EServerMessageType. It first adds every entry with AddMessage, then fills the numbers through
 * SetCID and SetModule, which look entries up by key and so depend on that order.
 * AddSTUGeneratedMessages appends the STU-prefixed types in the same steps, and the private
 * constructor and private setters are reached only through these static helpers.
 */
namespace MIPCommon.Domain
{
    using System;
    using System.Collections.Generic;
    using ResourceStrings = A.ResourceStrings;

    /// <summary>
    /// The class is serializable and mapped by NHibernate. Its properties are virtual, which
    /// NHibernate needs in order to create lazy-loading proxies of the type.
    /// </summary>
    [System.Serializable]
    [NHibernate.Mapping.Attributes.ClassAttribute(Table="ServerMessages")]
    public class ServerGeneratedMessage : MIPCommon.Domain.BaseUIDomainObject
    {
        /// <summary>
        /// Starts true, and neither constructor changes it, so both empty instances and every
        /// default entry from GetDefaultValues are enabled until a caller sets Enabled to false.
        /// </summary>
        private bool m_bMessageEnabled = true;
        #region Fields
        /// <summary>
        /// Also serves as the dictionary key in GetDefaultValues; AddMessage writes the same value
        /// into both, so each default entry's MessageType matches the key it is stored under.
        /// </summary>
        private MIPCommon.Domain.EServerMessageType m_messageType;
        private string m_strDisplayText;
        private string m_strDescription;
        /// <summary>
        /// Code and point are stored as ushort but exposed as int through CIDCode and CIDPoint, so
        /// storage is limited to 0 to 65535 while the property type accepts more.
        /// </summary>
        private ushort m_code;
        private byte m_group;
        private ushort m_point;
        /// <summary>
        /// For default entries, SetModuleInfo writes the four module bytes together; callers can
        /// also set them one by one through the IRF properties.
        /// </summary>
        private byte m_moduleType;
        private byte m_moduleNumber;
        private byte m_zoneNumber;
        private byte m_area;
        #endregion Fields
        #region Constructors
        /// <summary>
        /// Leaves every field at its default: Enabled true, MessageType the enum's zero value,
        /// strings null and all numbers zero. The mapping declares DisplayText and Description
        /// NotNull, so they need values before such an instance is saved.
        /// </summary>
        public ServerGeneratedMessage()
        {
        }

        /// <summary>
        /// Sets only the type and the two texts; the numeric fields stay zero until SetCIDInfo and
        /// SetModuleInfo run. AddMessage is its only caller.
        /// </summary>
        private ServerGeneratedMessage(MIPCommon.Domain.EServerMessageType messageType, string displayText, string description)
        {
            this.m_messageType = messageType;
            this.m_strDisplayText = displayText;
            this.m_strDescription = description;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Mapped as a not-null column backed by the field that starts true.
        /// </summary>
        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual bool Enabled
        {
            get { return m_bMessageEnabled; }
            set { m_bMessageEnabled = value; }
        }


        /// <summary>
        /// The column is named MessageType, and schema generated from these attributes includes it
        /// in the unique constraint UQ_StuID.
        /// </summary>
        [NHibernate.Mapping.Attributes.ColumnAttribute(1, Name="MessageType", UniqueKey="UQ_StuID")]
        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual MIPCommon.Domain.EServerMessageType MessageType
        {
            get { return m_messageType; }
            set { m_messageType = value; }
        }


        /// <summary>
        /// For default entries this holds whatever ResourceStrings.ReadString returned. The setter
        /// accepts null even though the mapping declares the column NotNull.
        /// </summary>
        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual string DisplayText
        {
            get { return m_strDisplayText; }
            set { m_strDisplayText = value; }
        }

        /// <summary>
        /// Same rules as DisplayText. For many STU defaults it starts equal to DisplayText because
        /// both are read from one resource id.
        /// </summary>
        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual string Description
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }

        /// <summary>
        /// The getter widens the stored ushort to int, so it always returns a value from 0 to
        /// 65535.
        /// </summary>
        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual int CIDCode
        {
            get { return m_code; }
            // The cast keeps only the low 16 bits in the default unchecked context. So 65536 is
            // stored and read back as 0, and -1 comes back as 65535.
            set { m_code = (ushort) value; }
        }

        /// <summary>
        /// Stored and exposed as byte, so unlike CIDCode no cast is needed; every default entry
        /// sets it to 0.
        /// </summary>
        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual byte CIDGroup
        {
            get { return m_group; }
            set { m_group = value; }
        }

        /// <summary>
        /// Uses the same int-over-ushort arrangement as CIDCode, so values outside 0 to 65535 wrap
        /// when set; for example, 70000 is stored as 4464.
        /// </summary>
        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual int CIDPoint
        {
            get { return m_point; }
            set { m_point = (ushort) value; }
        }

        /// <summary>
        /// The byte type limits each of the four IRF values to 0 to 255. Default entries use module
        /// type 0x1f for server messages and 0x20 for STU-generated ones.
        /// </summary>
        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual byte IRFModuleType
        {
            get { return m_moduleType; }
            set { m_moduleType = value; }
        }

        /// <summary>
        /// Every default entry that receives module values uses module number 1 and area 1.
        /// </summary>
        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual byte IRFModuleNumber
        {
            get { return m_moduleNumber; }
            set { m_moduleNumber = value; }
        }

        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual byte IRFZoneNumber
        {
            get { return m_zoneNumber; }
            set { m_zoneNumber = value; }
        }

        [NHibernate.Mapping.Attributes.PropertyAttribute(NotNull=true)]
        public virtual byte IRFArea
        {
            get { return m_area; }
            set { m_area = value; }
        }
        #endregion Properties
        #region Methods

        /// <summary>
        /// Writes the module fields directly rather than through the virtual properties, so any
        /// override of the IRF setters in a proxy or subclass is bypassed while defaults are built.
        /// </summary>
        private void SetModuleInfo(byte moduleType, byte moduleNumber, byte zoneNumber, byte area)
        {
            this.m_moduleType = moduleType;
            this.m_moduleNumber = moduleNumber;
            this.m_zoneNumber = zoneNumber;
            this.m_area = area;
        }

        /// <summary>
        /// Takes code and point as ushort, so unlike the int property setters no narrowing cast
        /// happens here. Every caller in this class passes group 0.
        /// </summary>
        private void SetCIDInfo(ushort code, byte group, ushort point)
        {
            this.m_code = code;
            this.m_group = group;
            this.m_point = point;
        }

        /// <summary>
        /// Returns a new dictionary on each call, so callers may change or remove entries without
        /// affecting later calls; the texts are fetched from ResourceStrings.ReadString at call
        /// time. All AddMessage calls come first because SetCID and SetModule index the dictionary
        /// and would throw KeyNotFoundException for a type not yet added. A repeated AddMessage for
        /// the same type would throw ArgumentException from Dictionary.Add.
        /// </summary>
        public static System.Collections.Generic.Dictionary<MIPCommon.Domain.EServerMessageType, MIPCommon.Domain.ServerGeneratedMessage> GetDefaultValues()
        {
            Dictionary<EServerMessageType, ServerGeneratedMessage> dictionary = new Dictionary<EServerMessageType, ServerGeneratedMessage>();
            // Each call passes one resource id for the display text and another for the
            // description. Thirty-three server-side types are added here before any numbers are
            // set.
            AddMessage(dictionary, EServerMessageType.LossOfPoll, ResourceStrings.ReadString(11145), ResourceStrings.ReadString(11192));
            AddMessage(dictionary, EServerMessageType.RepeatLossOfPoll, ResourceStrings.ReadString(11352), ResourceStrings.ReadString(11417));
            AddMessage(dictionary, EServerMessageType.ServiceRequired, ResourceStrings.ReadString(11579), ResourceStrings.ReadString(11620));
            AddMessage(dictionary, EServerMessageType.PathChangedEthernet, ResourceStrings.ReadString(11733), ResourceStrings.ReadString(11790));
            AddMessage(dictionary, EServerMessageType.PathChangedGPRS1, ResourceStrings.ReadString(11905), ResourceStrings.ReadString(11958));
            AddMessage(dictionary, EServerMessageType.PathChangedGPRS2, ResourceStrings.ReadString(12081), ResourceStrings.ReadString(12134));
            AddMessage(dictionary, EServerMessageType.PathChangedSkyTunnel, ResourceStrings.ReadString(12255), ResourceStrings.ReadString(12314));
            AddMessage(dictionary, EServerMessageType.PathWarnEthernet, ResourceStrings.ReadString(12431), ResourceStrings.ReadString(12474));
            AddMessage(dictionary, EServerMessageType.PathWarnGPRS1, ResourceStrings.ReadString(12632), ResourceStrings.ReadString(12671));
            AddMessage(dictionary, EServerMessageType.PathWarnGPRS2, ResourceStrings.ReadString(12837), ResourceStrings.ReadString(12876));
            AddMessage(dictionary, EServerMessageType.PathWarnSkyTunnel, ResourceStrings.ReadString(13040), ResourceStrings.ReadString(13085));
            AddMessage(dictionary, EServerMessageType.RepeatPathWarnEthernet, ResourceStrings.ReadString(13245), ResourceStrings.ReadString(13306));
            AddMessage(dictionary, EServerMessageType.RepeatPathWarnGPRS1, ResourceStrings.ReadString(13476), ResourceStrings.ReadString(13533));
            AddMessage(dictionary, EServerMessageType.RepeatPathWarnGPRS2, ResourceStrings.ReadString(13711), ResourceStrings.ReadString(13768));
            AddMessage(dictionary, EServerMessageType.RepeatPathWarnSkyTunnel, ResourceStrings.ReadString(13944), ResourceStrings.ReadString(14007));
            AddMessage(dictionary, EServerMessageType.AlarmOutOfSequence, ResourceStrings.ReadString(14179), ResourceStrings.ReadString(14222));
            AddMessage(dictionary, EServerMessageType.StuUnenrolled, ResourceStrings.ReadString(14660), ResourceStrings.ReadString(14689));
            AddMessage(dictionary, EServerMessageType.SerialNumberChanged, ResourceStrings.ReadString(14855), ResourceStrings.ReadString(14906));
            AddMessage(dictionary, EServerMessageType.InstallerAccessStarted, ResourceStrings.ReadString(15258), ResourceStrings.ReadString(15307));
            AddMessage(dictionary, EServerMessageType.InstallerAccessStopped, ResourceStrings.ReadString(15595), ResourceStrings.ReadString(15644));
            // NetworkAlarm, NoDongle, LicenseExpired and the ten LicenseExpireIn entries get code
            // and point values below but no SetModule call. Their module type, number, zone and
            // area therefore remain zero.
            AddMessage(dictionary, EServerMessageType.NetworkAlarm, ResourceStrings.ReadString(15956), ResourceStrings.ReadString(16005));
            AddMessage(dictionary, EServerMessageType.NoDongle, ResourceStrings.ReadString(16297), ResourceStrings.ReadString(16328));
            AddMessage(dictionary, EServerMessageType.LicenseExpired, ResourceStrings.ReadString(16462), ResourceStrings.ReadString(16493));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn1, ResourceStrings.ReadString(16707), ResourceStrings.ReadString(16764));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn2, ResourceStrings.ReadString(16857), ResourceStrings.ReadString(16916));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn3, ResourceStrings.ReadString(17011), ResourceStrings.ReadString(17070));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn4, ResourceStrings.ReadString(17165), ResourceStrings.ReadString(17224));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn5, ResourceStrings.ReadString(17319), ResourceStrings.ReadString(17378));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn6, ResourceStrings.ReadString(17473), ResourceStrings.ReadString(17532));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn7, ResourceStrings.ReadString(17627), ResourceStrings.ReadString(17686));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn8, ResourceStrings.ReadString(17781), ResourceStrings.ReadString(17840));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn9, ResourceStrings.ReadString(17935), ResourceStrings.ReadString(17994));
            AddMessage(dictionary, EServerMessageType.LicenseExpireIn10, ResourceStrings.ReadString(18089), ResourceStrings.ReadString(18150));
            // Every call here passes group 0, and several types share a code and differ only by
            // point. For example, LossOfPoll and RepeatLossOfPoll both use code 0x164, with points
            // 0x321 and 0x32e. Decimal and hex literals are mixed, so 350 here is the same value
            // as 0x15e elsewhere.
            SetCID(dictionary, EServerMessageType.LossOfPoll, 0x164, 0, 0x321);
            SetCID(dictionary, EServerMessageType.RepeatLossOfPoll, 0x164, 0, 0x32e);
            SetCID(dictionary, EServerMessageType.ServiceRequired, 380, 0, 0x339);
            SetCID(dictionary, EServerMessageType.PathChangedEthernet, 0x16e, 0, 0x335);
            SetCID(dictionary, EServerMessageType.PathChangedGPRS1, 0x16e, 0, 0x336);
            SetCID(dictionary, EServerMessageType.PathChangedGPRS2, 0x16e, 0, 0x337);
            SetCID(dictionary, EServerMessageType.PathChangedSkyTunnel, 0x16e, 0, 0x338);
            SetCID(dictionary, EServerMessageType.PathWarnEthernet, 0x16e, 0, 0x32a);
            SetCID(dictionary, EServerMessageType.PathWarnGPRS1, 0x16e, 0, 0x32b);
            SetCID(dictionary, EServerMessageType.PathWarnGPRS2, 0x16e, 0, 0x32c);
            SetCID(dictionary, EServerMessageType.PathWarnSkyTunnel, 0x16e, 0, 0x33b);
            SetCID(dictionary, EServerMessageType.RepeatPathWarnEthernet, 0x16e, 0, 0x330);
            SetCID(dictionary, EServerMessageType.RepeatPathWarnGPRS1, 0x16e, 0, 0x331);
            SetCID(dictionary, EServerMessageType.RepeatPathWarnGPRS2, 0x16e, 0, 0x332);
            SetCID(dictionary, EServerMessageType.RepeatPathWarnSkyTunnel, 0x16e, 0, 0x333);
            SetCID(dictionary, EServerMessageType.AlarmOutOfSequence, 350, 0, 0x323);
            SetCID(dictionary, EServerMessageType.StuUnenrolled, 0x160, 0, 0x324);
            SetCID(dictionary, EServerMessageType.SerialNumberChanged, 0x89, 0, 0x325);
            SetCID(dictionary, EServerMessageType.InstallerAccessStarted, 0x19c, 0, 0x328);
            SetCID(dictionary, EServerMessageType.InstallerAccessStopped, 0x19c, 0, 0x329);
            SetCID(dictionary, EServerMessageType.NetworkAlarm, 350, 0, 0x35c);
            SetCID(dictionary, EServerMessageType.NoDongle, 300, 0, 0x361);
            // The license entries are set in reverse order, and each point equals 0x36c minus the
            // number in the type's name. So LicenseExpireIn10 gets 0x362, LicenseExpireIn1 gets
            // 0x36b, and LicenseExpired gets 0x36c.
            SetCID(dictionary, EServerMessageType.LicenseExpireIn10, 300, 0, 0x362);
            SetCID(dictionary, EServerMessageType.LicenseExpireIn9, 300, 0, 0x363);
            SetCID(dictionary, EServerMessageType.LicenseExpireIn8, 300, 0, 0x364);
            SetCID(dictionary, EServerMessageType.LicenseExpireIn7, 300, 0, 0x365);
            SetCID(dictionary, EServerMessageType.LicenseExpireIn6, 300, 0, 0x366);
            SetCID(dictionary, EServerMessageType.LicenseExpireIn5, 300, 0, 0x367);
            SetCID(dictionary, EServerMessageType.LicenseExpireIn4, 300, 0, 0x368);
            SetCID(dictionary, EServerMessageType.LicenseExpireIn3, 300, 0, 0x369);
            SetCID(dictionary, EServerMessageType.LicenseExpireIn2, 300, 0, 0x36a);
            SetCID(dictionary, EServerMessageType.LicenseExpireIn1, 300, 0, 0x36b);
            SetCID(dictionary, EServerMessageType.LicenseExpired, 300, 0, 0x36c);
            // Every call passes module type 0x1f, module number 1 and area 1, so among the module
            // values only the zone number tells these entries apart. Zones do not follow the order
            // of the types; for example, LossOfPoll is zone 1 and RepeatLossOfPoll is zone 14.
            SetModule(dictionary, EServerMessageType.LossOfPoll, 0x1f, 1, 1, 1);
            SetModule(dictionary, EServerMessageType.RepeatLossOfPoll, 0x1f, 1, 14, 1);
            SetModule(dictionary, EServerMessageType.ServiceRequired, 0x1f, 1, 0x19, 1);
            SetModule(dictionary, EServerMessageType.PathChangedEthernet, 0x1f, 1, 0x15, 1);
            SetModule(dictionary, EServerMessageType.PathChangedGPRS1, 0x1f, 1, 0x16, 1);
            SetModule(dictionary, EServerMessageType.PathChangedGPRS2, 0x1f, 1, 0x17, 1);
            SetModule(dictionary, EServerMessageType.PathChangedSkyTunnel, 0x1f, 1, 0x18, 1);
            SetModule(dictionary, EServerMessageType.PathWarnEthernet, 0x1f, 1, 10, 1);
            SetModule(dictionary, EServerMessageType.PathWarnGPRS1, 0x1f, 1, 11, 1);
            SetModule(dictionary, EServerMessageType.PathWarnGPRS2, 0x1f, 1, 12, 1);
            SetModule(dictionary, EServerMessageType.PathWarnSkyTunnel, 0x1f, 1, 0x1b, 1);
            SetModule(dictionary, EServerMessageType.RepeatPathWarnEthernet, 0x1f, 1, 0x10, 1);
            SetModule(dictionary, EServerMessageType.RepeatPathWarnGPRS1, 0x1f, 1, 0x11, 1);
            SetModule(dictionary, EServerMessageType.RepeatPathWarnGPRS2, 0x1f, 1, 0x12, 1);
            SetModule(dictionary, EServerMessageType.RepeatPathWarnSkyTunnel, 0x1f, 1, 0x13, 1);
            SetModule(dictionary, EServerMessageType.AlarmOutOfSequence, 0x1f, 1, 3, 1);
            SetModule(dictionary, EServerMessageType.StuUnenrolled, 0x1f, 1, 4, 1);
            SetModule(dictionary, EServerMessageType.SerialNumberChanged, 0x1f, 1, 5, 1);
            SetModule(dictionary, EServerMessageType.InstallerAccessStarted, 0x1f, 1, 8, 1);
            SetModule(dictionary, EServerMessageType.InstallerAccessStopped, 0x1f, 1, 9, 1);
            // The STU entries go into the same dictionary last, so their keys must differ from
            // every key added above or Dictionary.Add throws.
            AddSTUGeneratedMessages(dictionary);
            // The dictionary now holds 61 entries: 33 added above and 28 added by
            // AddSTUGeneratedMessages.
            return dictionary;
        }

        /// <summary>
        /// Adds the STU-prefixed message types in the same add-then-fill order as GetDefaultValues.
        /// It must run only on a dictionary that does not already contain those types.
        /// </summary>
        private static void AddSTUGeneratedMessages(
            System.Collections.Generic.Dictionary<MIPCommon.Domain.EServerMessageType,
                MIPCommon.Domain.ServerGeneratedMessage> dictionary)
        {
            // The first ten types here use separate resource ids for display text and description.
            // From RFHardware on, both texts are read from the same id, so they start out equal.
            AddMessage(dictionary, EServerMessageType.STUGenerated_Reset, ResourceStrings.ReadString(5875),
                ResourceStrings.ReadString(18247));
            AddMessage(dictionary, EServerMessageType.STUGenerated_ProgrammingChange, ResourceStrings.ReadString(18320),
                ResourceStrings.ReadString(18357));
            AddMessage(dictionary, EServerMessageType.STUGenerated_Panic, ResourceStrings.ReadString(5907),
                ResourceStrings.ReadString(18424));
            AddMessage(dictionary, EServerMessageType.STUGenerated_LowBattery, ResourceStrings.ReadString(18477),
                ResourceStrings.ReadString(18500));
            AddMessage(dictionary, EServerMessageType.STUGenerated_BatteryTest, ResourceStrings.ReadString(18539),
                ResourceStrings.ReadString(18564));
            AddMessage(dictionary, EServerMessageType.STUGenerated_Power, ResourceStrings.ReadString(5952),
                ResourceStrings.ReadString(18615));
            AddMessage(dictionary, EServerMessageType.STUGenerated_Test, ResourceStrings.ReadString(18658),
                ResourceStrings.ReadString(18681));
            AddMessage(dictionary, EServerMessageType.STUGenerated_Lostalarms, ResourceStrings.ReadString(5972),
                ResourceStrings.ReadString(18734));
            AddMessage(dictionary, EServerMessageType.STUGenerated_Armed, ResourceStrings.ReadString(5995), ResourceStrings.ReadString(18829));
            AddMessage(dictionary, EServerMessageType.STUGenerated_PanelFail, ResourceStrings.ReadString(6006), ResourceStrings.ReadString(18874));
            AddMessage(dictionary, EServerMessageType.STUGenerated_RFHardware, ResourceStrings.ReadString(18967), ResourceStrings.ReadString(18967));
            AddMessage(dictionary, EServerMessageType.STUGenerated_RFRegistration, ResourceStrings.ReadString(18990), ResourceStrings.ReadString(18990));
            AddMessage(dictionary, EServerMessageType.STUGenerated_RFLowSignalStrength, ResourceStrings.ReadString(19021), ResourceStrings.ReadString(19021));
            AddMessage(dictionary, EServerMessageType.STUGenerated_RFProblems, ResourceStrings.ReadString(19060), ResourceStrings.ReadString(19060));
            AddMessage(dictionary, EServerMessageType.STUGenerated_GPRSRegistration, ResourceStrings.ReadString(19083), ResourceStrings.ReadString(19083));
            AddMessage(dictionary, EServerMessageType.STUGenerated_PSTNLineVoltsLow, ResourceStrings.ReadString(19118), ResourceStrings.ReadString(19118));
            AddMessage(dictionary, EServerMessageType.STUGenerated_PSTNLink, ResourceStrings.ReadString(6139), ResourceStrings.ReadString(6139));
            AddMessage(dictionary, EServerMessageType.STUGenerated_PSTNProblems, ResourceStrings.ReadString(19157), ResourceStrings.ReadString(19157));
            AddMessage(dictionary, EServerMessageType.STUGenerated_NetworkHardware, ResourceStrings.ReadString(19184), ResourceStrings.ReadString(19184));
            AddMessage(dictionary, EServerMessageType.STUGenerated_NetworkOnline, ResourceStrings.ReadString(19217), ResourceStrings.ReadString(19217));
            AddMessage(dictionary, EServerMessageType.STUGenerated_NetworkProblems, ResourceStrings.ReadString(19246), ResourceStrings.ReadString(19246));
            AddMessage(dictionary, EServerMessageType.STUGenerated_ExternalHardware, ResourceStrings.ReadString(19279), ResourceStrings.ReadString(19279));
            AddMessage(dictionary, EServerMessageType.STUGenerated_AlarmPanelSerialConnectionProblems, ResourceStrings.ReadString(19314), ResourceStrings.ReadString(19314));
            AddMessage(dictionary, EServerMessageType.STUGenerated_AlarmPanelSerialConnectionFailed, ResourceStrings.ReadString(19379), ResourceStrings.ReadString(19379));
            AddMessage(dictionary, EServerMessageType.STUGenerated_AlarmPanelSubstitutionAlarm, ResourceStrings.ReadString(19440), ResourceStrings.ReadString(19440));
            AddMessage(dictionary, EServerMessageType.STUGenerated_Keypad1_Comms, ResourceStrings.ReadString(19477), ResourceStrings.ReadString(19477));
            AddMessage(dictionary, EServerMessageType.STUGenerated_EventRejected, ResourceStrings.ReadString(6359), ResourceStrings.ReadString(6359));
            AddMessage(dictionary, EServerMessageType.STUGenerated_Keypad2_Comms, ResourceStrings.ReadString(19506), ResourceStrings.ReadString(19506));
            // Lines alternate between SetModule and a direct SetModuleInfo call on the dictionary
            // entry; both do the same lookup and write, and both throw KeyNotFoundException if the
            // type was not added above. Every entry gets module type 0x20, module number 1 and
            // area 1, with zones running from 1 to 28 in the order the types were added.
            SetModule(dictionary, EServerMessageType.STUGenerated_Reset, 0x20, 1, 1, 1);
            dictionary[EServerMessageType.STUGenerated_ProgrammingChange].SetModuleInfo(0x20, 1, 2, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_Panic, 0x20, 1, 3, 1);
            dictionary[EServerMessageType.STUGenerated_LowBattery].SetModuleInfo(0x20, 1, 4, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_BatteryTest, 0x20, 1, 5, 1);
            dictionary[EServerMessageType.STUGenerated_Power].SetModuleInfo(0x20, 1, 6, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_Test, 0x20, 1, 7, 1);
            dictionary[EServerMessageType.STUGenerated_Lostalarms].SetModuleInfo(0x20, 1, 8, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_Armed, 0x20, 1, 9, 1);
            dictionary[EServerMessageType.STUGenerated_PanelFail].SetModuleInfo(0x20, 1, 10, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_RFHardware, 0x20, 1, 11, 1);
            dictionary[EServerMessageType.STUGenerated_RFRegistration].SetModuleInfo(0x20, 1, 12, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_RFLowSignalStrength, 0x20, 1, 13, 1);
            dictionary[EServerMessageType.STUGenerated_RFProblems].SetModuleInfo(0x20, 1, 14, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_GPRSRegistration, 0x20, 1, 15, 1);
            dictionary[EServerMessageType.STUGenerated_PSTNLineVoltsLow].SetModuleInfo(0x20, 1, 0x10, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_PSTNLink, 0x20, 1, 0x11, 1);
            dictionary[EServerMessageType.STUGenerated_PSTNProblems].SetModuleInfo(0x20, 1, 0x12, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_NetworkHardware, 0x20, 1, 0x13, 1);
            dictionary[EServerMessageType.STUGenerated_NetworkOnline].SetModuleInfo(0x20, 1, 20, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_NetworkProblems, 0x20, 1, 0x15, 1);
            dictionary[EServerMessageType.STUGenerated_ExternalHardware].SetModuleInfo(0x20, 1, 0x16, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_AlarmPanelSerialConnectionProblems, 0x20, 1, 0x17, 1);
            dictionary[EServerMessageType.STUGenerated_AlarmPanelSerialConnectionFailed].SetModuleInfo(0x20, 1, 0x18, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_AlarmPanelSubstitutionAlarm, 0x20, 1, 0x19, 1);
            dictionary[EServerMessageType.STUGenerated_Keypad1_Comms].SetModuleInfo(0x20, 1, 0x1a, 1);
            SetModule(dictionary, EServerMessageType.STUGenerated_EventRejected, 0x20, 1, 0x1b, 1);
            dictionary[EServerMessageType.STUGenerated_Keypad2_Comms].SetModuleInfo(0x20, 1, 0x1c, 1);
            // Points run from 0x385 to 0x3a0 in the same order as the zones, so each STU entry's
            // point is 900 plus its zone: Reset has zone 1 and point 901, and Keypad2_Comms has
            // zone 28 and point 928. Group is 0 throughout, and several types share a code; for
            // example, RFProblems, PSTNProblems, NetworkProblems and
            // AlarmPanelSerialConnectionFailed all use 0x162.
            SetCID(dictionary, EServerMessageType.STUGenerated_Reset, 0x131, 0, 0x385);
            SetCID(dictionary, EServerMessageType.STUGenerated_ProgrammingChange, 0x132, 0, 0x386);
            SetCID(dictionary, EServerMessageType.STUGenerated_Panic, 120, 0, 0x387);
            SetCID(dictionary, EServerMessageType.STUGenerated_LowBattery, 302, 0, 904);
            SetCID(dictionary, EServerMessageType.STUGenerated_BatteryTest, 0x135, 0, 0x389);
            SetCID(dictionary, EServerMessageType.STUGenerated_Power, 0x12d, 0, 0x38a);
            SetCID(dictionary, EServerMessageType.STUGenerated_Test, 0x25a, 0, 0x38b);
            SetCID(dictionary, EServerMessageType.STUGenerated_Lostalarms, 140, 0, 0x38c);
            SetCID(dictionary, EServerMessageType.STUGenerated_Armed, 0x191, 0, 909);
            SetCID(dictionary, EServerMessageType.STUGenerated_PanelFail, 0x133, 0, 0x38e);
            SetCID(dictionary, EServerMessageType.STUGenerated_RFHardware, 330, 0, 0x38f);
            SetCID(dictionary, EServerMessageType.STUGenerated_RFRegistration, 0x161, 0, 0x390);
            SetCID(dictionary, EServerMessageType.STUGenerated_RFLowSignalStrength, 0x163, 0, 0x391);
            SetCID(dictionary, EServerMessageType.STUGenerated_RFProblems, 0x162, 0, 0x392);
            SetCID(dictionary, EServerMessageType.STUGenerated_GPRSRegistration, 0x161, 0, 0x393);
            SetCID(dictionary, EServerMessageType.STUGenerated_PSTNLineVoltsLow, 0x15f, 0, 0x394);
            SetCID(dictionary, EServerMessageType.STUGenerated_PSTNLink, 0x19c, 0, 0x395);
            SetCID(dictionary, EServerMessageType.STUGenerated_PSTNProblems, 0x162, 0, 0x396);
            SetCID(dictionary, EServerMessageType.STUGenerated_NetworkHardware, 330, 0, 0x397);
            SetCID(dictionary, EServerMessageType.STUGenerated_NetworkOnline, 0x15e, 0, 920);
            SetCID(dictionary, EServerMessageType.STUGenerated_NetworkProblems, 0x162, 0, 0x399);
            SetCID(dictionary, EServerMessageType.STUGenerated_ExternalHardware, 330, 0, 0x39a);
            SetCID(dictionary, EServerMessageType.STUGenerated_AlarmPanelSerialConnectionProblems, 0x15e, 0, 0x39b);
            SetCID(dictionary, EServerMessageType.STUGenerated_AlarmPanelSerialConnectionFailed, 0x162, 0, 0x39c);
            SetCID(dictionary, EServerMessageType.STUGenerated_AlarmPanelSubstitutionAlarm, 0x213, 0, 0x39d);
            SetCID(dictionary, EServerMessageType.STUGenerated_Keypad1_Comms, 0x91, 0, 0x39e);
            SetCID(dictionary, EServerMessageType.STUGenerated_EventRejected, 140, 0, 0x39f);
            SetCID(dictionary, EServerMessageType.STUGenerated_Keypad2_Comms, 0x91, 0, 0x3a0);
        }

        /// <summary>
        /// Builds the entry with the private constructor, so its MessageType always equals the key
        /// it is stored under.
        /// </summary>
        private static void AddMessage(
            System.Collections.Generic.Dictionary<MIPCommon.Domain.EServerMessageType,
                MIPCommon.Domain.ServerGeneratedMessage> dictionary, EServerMessageType messageType,
            string displayText, string description)
        {
            // Uses Dictionary.Add rather than the indexer, so adding a type twice fails with
            // ArgumentException instead of silently replacing the first entry.
            dictionary.Add(messageType,
                new MIPCommon.Domain.ServerGeneratedMessage(messageType, displayText, description));
        }

        /// <summary>
        /// Fills code, group and point for an entry already in the dictionary, so it must run after
        /// AddMessage for that type.
        /// </summary>
        private static void SetCID(
            System.Collections.Generic.Dictionary<MIPCommon.Domain.EServerMessageType,
                MIPCommon.Domain.ServerGeneratedMessage> dictionary, EServerMessageType messageType,
            ushort code, byte group, ushort point)
        {
            // The indexer getter throws KeyNotFoundException when the type is absent; it never
            // creates an entry.
            dictionary[messageType].SetCIDInfo(code, group, point);
        }

        /// <summary>
        /// Module counterpart of SetCID, with the same precondition that the type has already been
        /// added.
        /// </summary>
        private static void SetModule(
            System.Collections.Generic.Dictionary<MIPCommon.Domain.EServerMessageType,
                MIPCommon.Domain.ServerGeneratedMessage> dictionary, EServerMessageType messageType,
            byte moduleType, byte moduleNumber, byte zoneNumber, byte area)
        {
            // Does the same lookup as calling dictionary[type].SetModuleInfo directly, which
            // AddSTUGeneratedMessages does on alternate lines.
            dictionary[messageType].SetModuleInfo(moduleType, moduleNumber, zoneNumber, area);
        }
        #endregion Methods
    }
}
