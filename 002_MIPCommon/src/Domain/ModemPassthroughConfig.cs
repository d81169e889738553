/*
 * Holds modem and serial-line settings that NHibernate stores as a component inside an owner's
 * row, such as DefaultModemPassthroughConfig.Settings. Category, Description and DisplayName group
 * and label the values in a property grid, and ExpandableObjectConverter lets an owner's grid
 * expand the object inline. BaudRate and DataBits get dropdowns from their converters.
 * MemberwiseCopyFrom and SameAs each cover the same fourteen setting properties and neither
 * touches ID, so a new setting must be added to both.
 */
using System;
using NHibernate.Mapping.Attributes;
using Newtonsoft.Json;
using System.IO.Ports;
using System.ComponentModel;
using MIPCommon.Binding;

namespace MIPCommon.Domain
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Component]
    [JsonObject(IsReference = true)]
    public class ModemPassthroughConfig : BaseUIDomainObject
    {
        /// <summary>
        /// Defaults are a direct RS232 serial link at 9600 baud, 8 data bits, no parity and one
        /// stop bit, with V21 full-duplex modem settings on channel A, zero gains and two rings.
        /// </summary>
        public ModemPassthroughConfig() : base()
        {
            Mode = EUpdownMode.Direct_Serial;
            CommsMethod = EUpdownModemComms.Comms_V21;
            CommsDuplex = EUpdownDuplex.Full;
            CommsChannel = EUpdownChannel.Channel_A;
            SerialInterface = ESerialComms.RS232;
            BaudRate = 9600;
            DataBits = 8;
            StopBits = StopBits.One;
            Parity = Parity.None;
            TxGain = 0;
            RxGain = 0;
            HtxCarrier = false;
            MinimumPanelReceive = 0;
            NumRings = 2;
        }

        [Category("Mode")]
        [Property]
        public virtual EUpdownMode Mode { get; set; }     
        [Category("Modem Settings")]
        [Property]
        public virtual EUpdownModemComms CommsMethod { get; set; }
        [Category("Modem Settings")]
        [Property]
        public virtual EUpdownChannel CommsChannel { get; set; }
        [Category("Modem Settings")]
        [Property]
        public virtual EUpdownDuplex CommsDuplex { get; set; }
        [Category("Modem Settings")]
        [Property]
        public virtual int TxGain { get; set; }
        [Category("Modem Settings")]
        [Property]
        public virtual int RxGain { get; set; }
        [Category("Modem Settings")]
        [Description("Half duplex carrier enable")]
        [Property]
        public bool HtxCarrier { get; set; }
        [Category("Modem Settings")]
        [Description("Minimum Panel Receive")]
        [DisplayName("Minimum Panel Receive")]
        [Property]
        public int MinimumPanelReceive { get; set; }
        [Category("Modem Settings")]
        [Description("Number of Rings")]
        [DisplayName("Number of Rings")]
        [Property]
        public virtual byte NumRings { get; set; }


        [Category("Serial Settings")]
        [Property]
        public virtual ESerialComms SerialInterface { get; set; }
        /// <summary>
        /// The converter offers the listed rates as a dropdown but still parses any typed integer,
        /// so off-list rates can be stored.
        /// </summary>
        [TypeConverter(typeof(BaudRateConverter))]
        [Category("Serial Settings")]
        [Property]
        public virtual int BaudRate { get; set; }        
        [TypeConverter(typeof(DataBitsConverter))]
        [Category("Serial Settings")]
        [Property]
        public virtual int DataBits { get; set; }
        [Category("Serial Settings")]
        [Property]
        public virtual Parity Parity { get; set; }
        [Category("Serial Settings")]
        [Property]
        public virtual StopBits StopBits { get; set; }

        /// <summary>
        /// Returns the base value and only hides it from property grids.
        /// </summary>
        [Browsable(false)]
        public override object oID
        {
            get
            {
                return base.oID;
            }

            set
            {
                base.oID = value;
            }
        }

        /// <summary>
        /// Hidden from property grids so the expanded settings show no self-reference.
        /// </summary>
        [Browsable(false)]
        public override object This
        {
            get
            {
                return base.This;
            }
        }
        
        /// <summary>
        /// Copies all fourteen settings but leaves ID, so the target keeps its identity and Equals
        /// result. A null t throws on the first line.
        /// </summary>
        public void MemberwiseCopyFrom(ModemPassthroughConfig t)
        {
            this.Mode = t.Mode;
            this.CommsMethod = t.CommsMethod;
            this.CommsChannel = t.CommsChannel;
            this.CommsDuplex = t.CommsDuplex;
            this.SerialInterface = t.SerialInterface;
            this.BaudRate = t.BaudRate;
            this.DataBits = t.DataBits;
            this.Parity = t.Parity;
            this.StopBits = t.StopBits;
            this.TxGain = t.TxGain;
            this.RxGain = t.RxGain;
            this.HtxCarrier = t.HtxCarrier;
            this.MinimumPanelReceive = t.MinimumPanelReceive;
            this.NumRings = t.NumRings;
        }

        /// <summary>
        /// Compares settings only, unlike Equals, which uses the GUID ID. Two instances with
        /// different IDs but identical settings return true here. Properties are checked in nesting
        /// order and the first mismatch falls through to false.
        /// </summary>
        public bool SameAs(ModemPassthroughConfig other)
        {
            if (other==null)
            {
                return false;
            }

            if (Mode == other.Mode)
            {
                if (CommsMethod == other.CommsMethod)
                {
                    if (CommsChannel == other.CommsChannel)
                    {
                        if (CommsDuplex == other.CommsDuplex)
                        {
                            if (BaudRate == other.BaudRate)
                            {
                                if (DataBits == other.DataBits)
                                {
                                    if (Parity == other.Parity)
                                    {
                                        if (StopBits == other.StopBits)
                                        {
                                            if (SerialInterface == other.SerialInterface)
                                            {
                                                if (TxGain == other.TxGain)
                                                {
                                                    if (RxGain == other.RxGain)
                                                    {
                                                        if (HtxCarrier == other.HtxCarrier)
                                                        {
                                                            if (MinimumPanelReceive == other.MinimumPanelReceive)
                                                            {
                                                                // True is reached only when all fourteen settings
                                                                // match, ending with NumRings.
                                                                if (NumRings == other.NumRings)
                                                                    return true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
