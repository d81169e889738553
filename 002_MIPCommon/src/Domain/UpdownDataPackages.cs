/*
 * Holds a persisted data-package row and a plain snapshot of its four values.
 * GetCurrentDataPackSpec copies billing code, name, size and price into a new DataPackSpec. That
 * class is mapped as an NHibernate component, so it can be embedded in another entity, and it is
 * marked for JSON reference handling.
 */
using System;
using System.ComponentModel;
using MIPCommon.ASMessages;
using Newtonsoft.Json;

using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
    [Serializable]
    [Component, JsonObject(IsReference = true)]
    public class DataPackSpec
    {
        public DataPackSpec() { }

        [Property]
        public virtual string BillingCode { get; set; }

        [Property]
        public virtual string Name { get; set; }

        [Property]
        public virtual int DataMB { get; set; }

        [Property]
        public virtual string Price { get; set; }
    }

    [Serializable]
    [Class(Table = "UpdownDataPackages")]
    public class UpdownDataPackages : BaseUIDomainObject
    {
        /// <summary>
        /// A new package has an empty ID and billing code, zero data and a zero price. Because
        /// BillingCode is unique, only one stored row can keep the empty code.
        /// </summary>
        public UpdownDataPackages()
        {
            ID = Guid.Empty;
            BillingCode = String.Empty;
            Name = "-- default --";
            DataMB = 0;
            Price = "£0.00";
        }

        [Property(Unique = true)]
        public virtual string BillingCode { get; set; }

        [Property]
        public virtual string Name { get; set; }

        [Property]
        public virtual int DataMB { get; set; }

        [Property]
        public virtual string Price { get; set; }
        
        public virtual DataPackSpec GetCurrentDataPackSpec()
        {
            // Returns a new object each call, so later edits to this package do not change a spec
            // already taken.
            return new DataPackSpec
            {
                BillingCode = BillingCode,
                Name = Name,
                DataMB = DataMB,
                Price = Price
            };
        }

        /// <summary>
        /// Hidden from property grids; both accessors simply delegate to the base.
        /// </summary>
        [Browsable(false)]
        public override object oID
        {
            get { return base.oID; }
            set { base.oID = value; }
        }

        [Browsable(false)]
        public override object This
        {
            get { return base.This; }
        }
    }
}
