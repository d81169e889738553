/*
 * Persists a named default modem passthrough setup in the DefaultModemPassthroughConfig table: a
 * name, a web page URL, and ModemPassthroughConfig settings stored inline as a component. The
 * constructor and the Settings getter together keep Name non-null on creation and Settings
 * non-null on every read.
 */
using System;
using NHibernate.Mapping.Attributes;
using MIPCommon.Binding;
using System.ComponentModel;

namespace MIPCommon.Domain
{
    [Serializable]
    [Class(Table = "DefaultModemPassthroughConfig")]
    public class DefaultModemPassthroughConfig : BaseUIDomainObject
    {
        public DefaultModemPassthroughConfig() : base()
        {
            this.Name = string.Empty;
            this.Settings = new ModemPassthroughConfig();
        }

        [Property]
        public virtual string Name { get; set; }

        [Property]
        public virtual string WebPageUrl { get; set; }


        [ComponentProperty]
        public virtual ModemPassthroughConfig Settings
        {
            get
            {
                // A null Settings is replaced through the setter, so reads always return a usable
                // instance.
                if (_settings == null)
                    Settings = new ModemPassthroughConfig();
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }
        [CloneByValue]
        private ModemPassthroughConfig _settings = null;


        /// <summary>
        /// Behaves like the base property. The override only adds Browsable(false) so property
        /// grids hide it.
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

        [Browsable(false)]
        public override object This
        {
            get
            {
                return base.This;
            }
        }

        /// <summary>
        /// Empty for a freshly constructed instance. May be null if Name is later set to null.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

    }
}
