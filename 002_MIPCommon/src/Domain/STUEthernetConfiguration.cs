/*
 * Holds a device's Ethernet settings, either DHCP or a static IP, subnet, gateway and DNS, mapped
 * to the STUEthernetConfig table. CreateValidationRules hands the base class four named rules.
 * Their delegates check the static addresses only when Ethernet is enabled and DHCP is off.
 * ToString gives a one-line summary of the same three states.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;


using NHibernate.Mapping.Attributes;
using IXLAVO.SkyCommand.DTO;

using System.Net.NetworkInformation;
using MIPCommon.Binding;
using System.Net;

namespace MIPCommon.Domain
{
	[Serializable]
	[Class(Table = "STUEthernetConfig")]
	public class STUEthernetConfiguration : BaseUIDomainObject
	{
		#region Properties
		#region Properties (persistence)
		[Property]
		public virtual bool EthernetEnabled { get; set; }
		[Property]
		public virtual bool IsDHCP { get; set; }
		[Property]
		public virtual string DNS { get; set; }
		[Property]
		public virtual string IPAddress { get; set; }
		[Property]
		public virtual string SubnetMask { get; set; }
		[Property]
		public virtual string Gateway { get; set; }
		[Property]
		public virtual int TxPortNumber { get; set; }
		#endregion
		#endregion

		#region Constructors


		#region Constructors (STU-specific)
		/// <summary>
		/// Starts as DHCP with empty address strings rather than null. EthernetEnabled stays false,
		/// so a new instance passes every rule.
		/// </summary>
		public STUEthernetConfiguration() : base()
		{
			this.IsDHCP = true;
			this.IPAddress = String.Empty;
			this.SubnetMask = String.Empty;
			this.Gateway = String.Empty;
			this.DNS = String.Empty;

		}


		#endregion
		#endregion
		protected override List<AbstractValidationRule> CreateValidationRules()
		{
			return new List<AbstractValidationRule>()
			{
				new DelegateValidationRule("ValidIPAddress", "Invalid IP Address", ValidateIP),
				new DelegateValidationRule("ValidSubNet", "Invalid Subnet Mask", ValidateSubnet),
				new DelegateValidationRule("ValidGateway", "Invalid Gateway",ValidateGateway),
                new DelegateValidationRule("ValidDNS", "Invalid DNS",ValidateDNS),
            };
		}

		/// <summary>
		/// True only when the text is not blank and IPAddress.TryParse accepts it. The empty
		/// defaults therefore fail once static addressing is in use.
		/// </summary>
		private bool IsValidAddress(string ipaddress)
		{
			System.Net.IPAddress address;
			return (!string.IsNullOrWhiteSpace(ipaddress)) && !(System.Net.IPAddress.TryParse(ipaddress, out address) == false);
		}


		/// <summary>
		/// Disabled wins over DHCP: a disabled port reports NOT ENABLED whatever IsDHCP holds.
		/// </summary>
		public override string ToString()
		{
			if (!this.EthernetEnabled)
			{
				return "NOT ENABLED";
				
			}
			else
			{
				if (this.IsDHCP)
				{
					return "DHCP";
				}
				else
				{
					// Each argument is shown under its own label.
					return String.Format(@"IP: {0}, Subnet: {1}, Gateway: {2}, DNS: {3}", this.IPAddress, this.SubnetMask, this.Gateway, this.DNS);
				}
			}
			
		}

        /// <summary>
        /// Returns true, skipping the check, unless Ethernet is enabled with static addressing. The
        /// subnet, gateway and DNS rules below follow the same pattern.
        /// </summary>
        private bool ValidateIP()
        {
            if (EthernetEnabled)
            {
                if (!IsDHCP)
                {
                    return IsValidAddress(IPAddress);
                }
            }
            return true;
        }

		private bool ValidateSubnet()
		{
			if (EthernetEnabled)
			{
				if (!this.IsDHCP)
				{
					return IsValidAddress(this.SubnetMask);
				}
			}
			return true;
            
		}

		private bool ValidateGateway()
		{
			if (EthernetEnabled)
			{
				if (!this.IsDHCP)
				{
					return this.IsValidAddress(this.Gateway);
				}
			}
			return true;
		}
        private bool ValidateDNS()
        {
            if (EthernetEnabled)
            {
                if (!IsDHCP)
                {
                    return IsValidAddress(DNS);
                }
            }
            return true;
        }
    }
}
