/*
 * Shared enums for database records and status payloads; values count from 0 in declaration order,
 * so the first member is what a property holds after default construction, since the reflective
 * default builder leaves value-typed fields at zero. Several enums attach
 * EnumDescriptionTypeConverter and give display texts through Description attributes.
 */
using System;
using Newtonsoft.Json;
using CodeGenHelperAttributes;
using IR.CodeGenHelpers;

namespace jcommon
{
    public enum DbaseDefault
    {
        Production,
        Release,
    }

    /// <summary>
    /// Selector passed to GetDefaultDbase as loaderType; an overlay record applies only when its
    /// attributes array contains the chosen member.
    /// </summary>
    public enum DbaseDefaultAttribute
    {
        Standard,
        Weldavel,
        Nab,
        QuaveLor,
        PelreRio,
    }

    public enum DbaseRecordState
    {
        Unallocated,
        Default,
        Allocated,
    }

    public enum CommsPath
    {
        Ethernet,
        Gsm,
        WiFi
    }

    /// <summary>
    /// Low is 0, so a default-built Mip record has dos_aggression Low.
    /// </summary>
    public enum DosAggression
    {
        Low,
        High
    }

    public enum Aux
    {
        None,
        Aux1,
        Aux2,
        Aux3
    }

    /// <summary>
    /// Off is 0, so every default-built InputConfig has control_aux Off.
    /// </summary>
    public enum AuxControl
    {
        Off,
        On,
        TimedOn,
        Toggle,
    }

    /// <summary>
    /// Members run from 8 down to 5 bits, so Bits8 is 0 and is the default.
    /// </summary>
    public enum DataBits
    {
        Bits8,
        Bits7,
        Bits6,
        Bits5
    }

    /// <summary>
    /// Baud300 is 0 and Baud921600 is 12; the enum value is this index, not the rate, and a
    /// default-built Interface gets Baud300.
    /// </summary>
    public enum BaudRate
    {
        Baud300,
        Baud600,
        Baud1200,
        Baud2400,
        Baud4800,
        Baud9600,
        Baud19200,
        Baud38400,
        Baud57600,
        Baud115200,
        Baud230400,
        Baud460800,
        Baud921600
    }

    /// <summary>
    /// Ordered Sunday first like System.DayOfWeek; jmonitoring_database imports both System and
    /// jcommon, so its records write jcommon.DayOfWeek to avoid the ambiguous name.
    /// </summary>
    public enum DayOfWeek
    {
        Sunday,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday
    }

    [System.ComponentModel.TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum Direction
    {
        [System.ComponentModel.Description("Transmit")]
        Transmit,
        [System.ComponentModel.Description("Receive")]
        Receive,
    }

    [System.ComponentModel.TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum AlarmResult
    {
        [System.ComponentModel.Description("Successful")]
        AckOk,
        [System.ComponentModel.Description("Fault")]
        NotOk,
        [System.ComponentModel.Description("Unlicensed")]
        Unlicensed,
        [System.ComponentModel.Description("No receiver")]
        NoReceiver,
        [System.ComponentModel.Description("Denied")]
        Denied,		//if	the	Receiving	station	is denying	communications.
        [System.ComponentModel.Description("Failed")]
        Failed,		// - the	call	failed	because	the	connection	established	with	the	Receiving	Station	is	not	what	was	expected.
        [System.ComponentModel.Description("Timeout")]
        Timeout,	//if	there	is	no	response	after	a	predefined	timeout
        [System.ComponentModel.Description("Aborted")]
        Aborted,	//if communications is aborted part way through sending an alarm or receiving an acknowledgement.
    }

    public enum AlarmType
    {
        Event,
        Response,
    }

    public enum AlarmSource
    {
        None,
        Onboard,
        Panel,
        Serial
    }

    [System.ComponentModel.TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum Country
    {
        [System.ComponentModel.Description("Australia")]
        Australia,
        [System.ComponentModel.Description("New Zealand")]
        NewZealand,
    }

    [System.ComponentModel.TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum AllowedAccessTechnology
    {
        Unknown,
        _2g,
        _2g3g,
        _3g,
        _4g,
        _3g4g,
    }
}
