/*
 * StuRecord is an STU subtype shaped for JSON export. It hides navigation objects and several
 * identifiers from Json.NET with JsonIgnore, and exposes flat name and code strings in their
 * place. Each flat getter prefers the value from the linked object and falls back to a backing
 * field. A record with no linked object therefore still returns whatever string was stored. Inputs
 * reads and writes the inherited _inputs field directly.
 */
#pragma warning disable CS0436, IDE1006

namespace LogViewer {
    using System.Collections.Generic;

    using MIPCommon.Domain;

    public class StuRecord : MIPCommon.Domain.STU {
    
        private string planBillingCode;
        
        private string defaultModemPassthroughConfigName;
        
        private string bureauName;
        
        public StuRecord() {
        }
        
        /// <summary>
        /// Plan is kept out of the JSON, and PlanBillingCode carries its billing code instead.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override MIPCommon.Domain.Plan Plan {
            get {
                return base.Plan;
            }
            set {
                base.Plan = value;
            }
        }
        
        /// <summary>
        /// For example, if Plan is set and its BillingCode is null, the stored planBillingCode is
        /// returned. Setting this property never changes Plan.
        /// </summary>
        public virtual string PlanBillingCode {
            get {
                return Plan?.BillingCode
                            ?? this.planBillingCode;
            }
            set {
                this.planBillingCode = value;
            }
        }
        
        /// <summary>
        /// This is a read-only override, and ignoring it just drops the binding list from the
        /// output.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override System.ComponentModel.BindingList<MIPCommon.Domain.STUInput> STUInputsBindingList {
            get {
                return base.STUInputsBindingList;
            }
        }
        
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override MIPCommon.Domain.DefaultModemPassthroughConfig DefaultModemPassthroughConfig {
            get {
                return base.DefaultModemPassthroughConfig;
            }
            set {
                base.DefaultModemPassthroughConfig = value;
            }
        }
        
        /// <summary>
        /// Follows the same rule as PlanBillingCode, using the linked config's Name.
        /// </summary>
        public virtual string DefaultModemPassthroughConfigName {
            get {
                return DefaultModemPassthroughConfig?.Name
                            ?? this.defaultModemPassthroughConfigName;
            }
            set {
                this.defaultModemPassthroughConfigName = value;
            }
        }
        
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override MIPCommon.Domain.Bureau Bureau {
            get {
                return base.Bureau;
            }
            set {
                base.Bureau = value;
            }
        }
        
        /// <summary>
        /// Public to read and so serialized, but its setter is private, and BureauName writes
        /// through it.
        /// </summary>
        public string _BureauName {
            get {
                return this.bureauName;
            }
            private set {
                this.bureauName = value;
            }
        }
        
        /// <summary>
        /// Both this property and _BureauName appear in the output: one holds the resolved name and
        /// the other holds only the stored fallback.
        /// </summary>
        public virtual string BureauName {
            get {
                return Bureau?.Name
                            ?? this._BureauName;
            }
            set {
                this._BureauName = value;
            }
        }
        
        /// <summary>
        /// The ignored overrides from here on only forward to base, and their only effect is to
        /// keep these values out of the JSON.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override int RL {
            get {
                return base.RL;
            }
            set {
                base.RL = value;
            }
        }
        
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override string ClientCode {
            get {
                return base.ClientCode;
            }
        }
        
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override int ClientCode_as_dec_int {
            get {
                return base.ClientCode_as_dec_int;
            }
            set {
                base.ClientCode_as_dec_int = value;
            }
        }
        
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override uint MappedPanelID {
            get {
                return base.MappedPanelID;
            }
            set {
                base.MappedPanelID = value;
            }
        }
        
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override object oID {
            get {
                return base.oID;
            }
            set {
                base.oID = value;
            }
        }
        
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override MIPCommon.Domain.ESTUOnlineState OnlineState {
            get {
                return base.OnlineState;
            }
            set {
                base.OnlineState = value;
            }
        }
        
        /// <summary>
        /// Uses the inherited _inputs field directly rather than going through base.Inputs.
        /// </summary>
        public override IList<STUInput> Inputs{ 
			get { return _inputs; } 
			set { _inputs = value; } 
		}
    }
}

#pragma warning restore CS0436, IDE1006
