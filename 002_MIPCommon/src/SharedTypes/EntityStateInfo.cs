/*
 * Describes one panel entity, such as an area or input, by type, index, name and state, and
 * formats it as text. ParseEntityState turns free state text into an EntityStates value using
 * case-insensitive substring tests whose meaning depends on the entity type. State can be set only
 * through the four-argument constructor, which is where a parsed value is supplied.
 */
using System;
using IXLAVO.SkyCommand.DTO;
namespace MIPCommon.SharedTypes
{
    [Serializable]
    public class EntityStateInfo
    {
        #region Constructors
        /// <summary>
        /// Leaves State at its enum default, since its setter is private.
        /// </summary>
        public EntityStateInfo()
        {
            
        }
        
        public EntityStateInfo(
            ActionDTO.InvokedEntityTypes entityType,
            int indexNo, 
            string strEntityName,
            EntityStates state)
        {
            EntityType = entityType;
            IndexNo = indexNo;
            EntityName = strEntityName;
            State = state;
        }
        #endregion

        public ActionDTO.InvokedEntityTypes EntityType { get; set; }       
        public int IndexNo { get; set; }       
        public string EntityName { get; set; }
        public EntityStates State { get; private set;}

        /// <summary>
        /// Only Area and Input get a label; every other type prints "Unknown". For example, output
        /// 3 named "Siren" in state IsOn reads Unknown # 3 'Siren' is 'IsOn'.
        /// </summary>
        public override string ToString()
        {
            String sType = "Unknown";
            switch (EntityType)
            {
                case ActionDTO.InvokedEntityTypes.Area:
                    sType = "Area/Partition";
                    break;
                case ActionDTO.InvokedEntityTypes.Input:
                    sType = "Input/Zone";
                    break;
                default:
                    break;
            }
            
            return string.Format("{0} # {1} '{2}' is '{3}'", sType, IndexNo, EntityName, State);
        }

        public String GetStateDescription()
        {
            return string.Format("'{0}' is {1}", EntityName, State);
        }

        /// <summary>
        /// strEntityState must be non-null, as it is lower-cased before each test. For on/off types
        /// "on" is tested first, so text containing both words, such as "off (was on)", parses as
        /// on. Text matching nothing, or a type other than output, input, user, area or PT, gives
        /// Unknown.
        /// </summary>
        public static EntityStates ParseEntityState(ActionDTO.InvokedEntityTypes entityType, String strEntityState)
        {
            if (entityType == ActionDTO.InvokedEntityTypes.Output || 
                entityType == ActionDTO.InvokedEntityTypes.Input || 
                entityType == ActionDTO.InvokedEntityTypes.User)
            {
                if (strEntityState.ToLower().Contains("on"))
                {
                    return EntityStates.IsOn;
                }
                else if (strEntityState.ToLower().Contains("off"))
                {
                    return EntityStates.IsOff;
                }
            }
            else if (entityType == ActionDTO.InvokedEntityTypes.Area)
            {
                // For areas, on and off mean alarm set and alarm unset-and-trouble-free rather
                // than plain on and off.
                if (strEntityState.ToLower().Contains("on"))
                {
                    return EntityStates.IsAlarmSet;
                }
                else if (strEntityState.ToLower().Contains("off"))
                {
                    return EntityStates.IsAlarmUnsetAndTroubleFree;
                }
            }
            else if (entityType == ActionDTO.InvokedEntityTypes.PT)
            {
                // "deactive" contains "active", so it is excluded here to keep "deactivated" from
                // reading as on; "inactive" still contains "active" and parses as IsOn.
                if (strEntityState.ToLower().Contains("active") && !strEntityState.ToLower().Contains("deactive"))
                {
                    return EntityStates.IsOn;
                }
                else if (strEntityState.ToLower().Contains("deactive"))
                {
                    return EntityStates.IsOff;
                }
            }

            return EntityStates.Unknown;
        }
    }
}
