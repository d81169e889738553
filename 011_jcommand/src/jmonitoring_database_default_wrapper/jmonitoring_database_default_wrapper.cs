/*
 * Builds a default monitoring database as a map from record type to a fixed-size record array.
 * GetDefaultDbase fills every slot listed in GetDbaseDefinition with a reflectively built record,
 * then overlays records from a DbaseRecordDefaults set that are marked for the requested
 * DbaseDefaultAttribute. CreateObject does the building by recursing through public properties:
 * strings become empty, arrays take the StructMemberInfo Size as length, abstract types become
 * null and anything else a fresh instance.
 */
using jcommon;
using jmonitoring_database;
using CodeGenHelperAttributes;
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace jmonitoring_database_default_wrapper
{
    /// <summary>
    /// One overlay entry: record replaces the slot at index in its type's array when attributes
    /// includes the loader type being built.
    /// </summary>
    public class DbaseRecordDefault
    {
        public DbaseRecord record { get; set; }
        public byte index { get; set; }
        public DbaseDefaultAttribute[] attributes { get; set; }
    }

    public class DbaseRecordDefaults
    {
        public DbaseRecordDefault[] records { get; set; }
    }

    [StructInfo(ExcludeFromTopLevelTypes = true)]
    public static class __SystemDefaults
    {
        /// <summary>
        /// Built anew on each call; the key is the exact record type and the value its slot count,
        /// e.g. 48 for InputConfig.
        /// </summary>
        static Dictionary<Type, int> GetDbaseDefinition()
        {
            return new Dictionary<Type, int>
            {
                { typeof(MipConnectionConfig), DbaseDefines.NUM_MIP_CONNECTION_CONFIG },
                { typeof(MipCommsConfig), DbaseDefines.NUM_MIP_COMMS_CONFIG },
                { typeof(MipEncryption), DbaseDefines.NUM_MIP_ENCRYPTION },
                { typeof(Mip), DbaseDefines.NUM_MIP },
                { typeof(SkyPath), DbaseDefines.NUM_SKY_PATH },
                { typeof(Skytunnel), DbaseDefines.NUM_SKYTUNNEL },
                { typeof(Cloud), DbaseDefines.NUM_CLOUD },
                { typeof(GprsNetworkConn), DbaseDefines.NUM_GPRS_NETWORK_CONN },
                { typeof(Gprs), DbaseDefines.NUM_GPRS },
                { typeof(Router), DbaseDefines.NUM_ROUTER },
                { typeof(FirmwareUpdate), DbaseDefines.NUM_FIRMWARE_UPDATE },
                { typeof(Reporting), DbaseDefines.NUM_REPORTING },
                { typeof(Interface), DbaseDefines.NUM_INTERFACE },
                { typeof(InputConfig), DbaseDefines.NUM_INPUT_CONFIG },
                { typeof(PabxPstn), DbaseDefines.NUM_PABX_PSTN },
                { typeof(GsmSim), DbaseDefines.NUM_GSM_SIM },
                { typeof(Gsm), DbaseDefines.NUM_GSM },
                { typeof(EthernetPath), DbaseDefines.NUM_ETHERNET_PATH },
                { typeof(WifiPath), DbaseDefines.NUM_WIFI_PATH },
                { typeof(EolConfig), DbaseDefines.NUM_EOL_CONFIG },
                { typeof(Time), DbaseDefines.NUM_TIME },
                { typeof(TestReport), DbaseDefines.NUM_TEST_REPORT },
                { typeof(UploadDownload), DbaseDefines.NUM_UPLOAD_DOWNLOAD },
                { typeof(Review), DbaseDefines.NUM_REVIEW },
                { typeof(MiscOptions), DbaseDefines.NUM_MISC_OPTIONS },
                { typeof(SystemConfig), DbaseDefines.NUM_SYSTEM_CONFIG },
            };
        }

        public static Dictionary<Type, DbaseRecord[]> GetDefaultDbase(DbaseDefaultAttribute loaderType,
            DbaseRecordDefaults dbDefaults)
        {
            var result = new Dictionary<Type, DbaseRecord[]>();
            var recordTable = GetDbaseDefinition();

            foreach (var key in recordTable.Keys)
            {
                result[key] = new DbaseRecord[recordTable[key]];

                for (var index = 0; index < recordTable[key]; index++)
                {
                    // Each slot gets its own instance, so slots share no objects before overlays.
                    result[key][index] = CreateDbaseRecord(key);
                }
            }

            // A null records or attributes array makes LINQ throw ArgumentNullException. Matching
            // is by exact runtime type; a type absent from the table or an index past the array
            // end is skipped silently, a later entry for the same slot replaces an earlier one,
            // and the overlay object itself is stored, not a copy.
            foreach (var dbRecord in dbDefaults.records.Where(dr => dr.attributes.Contains(loaderType)))
            {
                var type = dbRecord.record.GetType();
                if (result.ContainsKey(type)
                    && dbRecord.index >= 0
                    && result[type].Length > dbRecord.index)
                {
                    // For example, an InputConfig entry at index 5 tagged Standard replaces slot 5
                    // only when loaderType is Standard.
                    result[type][dbRecord.index] = dbRecord.record;
                }
            }

            return result;
        }

        public static DbaseRecord CreateDbaseRecord(Type t)
        {
            // Returns null when t builds no DbaseRecord, such as an abstract type or a string.
            DbaseRecord result = CreateObject(t) as DbaseRecord;

            if (result == null)
            {
                return null;
            }

            return result;
        }

        static object CreateObject(Type t, int arrayLength = 0)
        {
            if (t.IsAbstract)
                return null;

            if (t == typeof(string))
                return string.Empty;

            if (t.IsArray)
            {
                var array = Array.CreateInstance(t.GetElementType(), arrayLength);
                // Elements get no size, so an element that is itself an array type comes out
                // empty; for Router's two-element gsm_network, each element is a full
                // GprsNetworkConn.
                for (byte index = 0; index < arrayLength; index++)
                {
                    array.SetValue(CreateObject(t.GetElementType()), (int)index);
                }
                return array;
            }

            // Needs a public parameterless constructor; for value types Activator gives their zero
            // value, such as 0, false or an enum's first member.
            var obj = Activator.CreateInstance(t);
            foreach (var p in t.GetProperties())
            {
                int size = 0;
                // Only the first StructMemberInfo attribute is read; without one size stays 0,
                // which matters only when the property is an array.
                var rawAttributes = p.GetCustomAttributes(typeof(StructMemberInfoAttribute), false);
                if (rawAttributes.Length > 0)
                {
                    var attribute = rawAttributes[0] as StructMemberInfoAttribute;
                    if (attribute != null)
                    {
                        size = attribute.Size;
                    }
                }
                p.SetValue(obj, CreateObject(p.PropertyType, size));
            }

            return obj;
        }
    }
}
