/*
 * Persists one setting as a Mnemonic and Value pair in the STUSetting table, with both required.
 * Each setting is tagged with the STU model it applies to.
 */
using System;
using Newtonsoft.Json;


using NHibernate.Mapping.Attributes;
using IXLAVO.SkyCommand.DTO;

using System.ComponentModel;

namespace MIPCommon.Domain
{
    // This stores a key value pair of settings
    [Serializable]
	[Class(Table = "STUSetting")]
	public class STUSetting : BaseUIDomainObject
	{
		#region Properties
		/// <summary>
		/// Defaults to T4000 when not set, so settings built by either constructor carry that
		/// model.
		/// </summary>
		[Property(NotNull = true)]
		public virtual STUTypes STUType { get; set; } = STUTypes.T4000;
		#endregion
		#region Constructors
		public STUSetting() : base()
		{

		}
		public STUSetting(string strMnemonic, string strValue) : this()
		{
			this.Mnemonic = strMnemonic;
			this.Value = strValue;
		}
		#endregion

		#region Properties (persistence)
		[Property(NotNull = true)]
		public virtual string Mnemonic { get; set; }
		[Property(NotNull = true)]
		public virtual string Value { get; set; }
        #endregion

        /// <summary>
        /// The Description texts are the labels the converter shows; Tv4000 appears as T4000 Pro.
        /// </summary>
        [TypeConverter(typeof(EnumWithDescriptionConverter))]
        public enum STUTypes
        {
            [Description("FE3000 / Legacy")]
            FE3000,
            [Description("T4000")]
            T4000,
            [Description("T4000 Pro")]
            Tv4000,
        }
    }
}
