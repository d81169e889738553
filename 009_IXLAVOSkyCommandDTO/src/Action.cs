/*
 * Describes a configurable control action for a device or alarm panel and derives the data the UI
 * needs for it. ActionDTOBase builds the invoke URL from the device and action IDs. ActionDTO adds
 * text, colour and image tables keyed by the DisplayStyles name, classifies the target through
 * InvokedEntityType, and maps SignalMethod to on and off data strings. OnButton and OffButton
 * build their EntityControlOption objects lazily on the first read, using the property values set
 * at that moment, so all configuration must be assigned before either button is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IXLAVO.SkyCommand.DTO
{
    public abstract class ActionDTOBase
    {
        public Guid ID { get; set; }
        public string ActionID { get; set; }
        public string DeviceID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// reference a unique URL that, when HTTP Get'ed, will invoke the action
        /// </summary>
        public string InvokeURL
        {
            get { return ActionDTOBase.GetInvokeURL(DeviceID, ActionID); }
        }
        public static string GetInvokeURL(string deviceID, string actionID)
        {
            // Plain concatenation with no encoding or checks. Device "D1" and action "A7" give
            // "/API/V1/InvokeAction/D1/A7", and a null part becomes an empty segment.
            return "/API/V1/InvokeAction/" + deviceID + "/" + actionID;
        }


        /// <summary>
        /// Colour strings used as values in the on and off colour maps below.
        /// </summary>
        public static string HEX_BLUE = "#FF006E9F";
        public static string HEX_GREEN = "#FF0D8F3B";
        public static string HEX_GREY = "#FF555555";
        public static string HEX_YELLOW = "#FFffc466";
        public static string HEX_RED = "#FFdd5252";
    }

    public class ActionDTO : ActionDTOBase
    {
        public string ButtonOnText { get; set; }
        public string ButtonOffText { get; set; }

        public string StateOnText { get; set; }
        public string StateOffText { get; set; }


        /// <summary>
        /// Keyed by DisplayStyles.ToString(), so each key is a member name such as "Area". Only the
        /// three named styles have entries.
        /// </summary>
        public static Dictionary<string, string> MapButtonOnTextForStyle = new Dictionary<string, string>
        {
            {DisplayStyles.Area.ToString(), "Arm"}, 
            {DisplayStyles.Output.ToString(), "On"}, 
            {DisplayStyles.Door.ToString(), "Unlock"}
        };

        public static Dictionary<string, string> MapButtonOffTextForStyle = new Dictionary<string, string>
        {
            {DisplayStyles.Area.ToString(), "Disarm"}, 
            {DisplayStyles.Output.ToString(), "Off"}, 
            {DisplayStyles.Door.ToString(), "Lock"},
        };

        public static Dictionary<string, string> MapStateOnTextForStyle = new Dictionary<string, string>
        {
            {DisplayStyles.Area.ToString(), "Armed"}, 
            {DisplayStyles.Output.ToString(), "On"}, 
            {DisplayStyles.Door.ToString(), "Unlocked"}
        };

        public static Dictionary<string, string> MapStateOffTextForStyle = new Dictionary<string, string>
        {
            {DisplayStyles.Area.ToString(), "Disarmed"}, 
            {DisplayStyles.Output.ToString(), "Off"}, 
            {DisplayStyles.Door.ToString(), "Locked"},
        };


        public bool EnableOnButton { get; set; }
        public bool EnableOffButton { get; set; }

        public string Notes { get; set; }

        public int PulseTimeMS { get; set; }

        public int PanelAuxTimeSec { get; set; }


        public SignalMethods SignalMethod { get; set; }
        public InvokedEntityTypes InvokedEntityType { get; set; }

        public int InvokedEntityIndex { get; set; }

        public DisplayStyles DisplayStyle { get; set; }

        public static Dictionary<string, string> MapImageForStyle = new Dictionary<string, string>
        {
            {DisplayStyles.Area.ToString(), "/Assets/img/StyleArea.png"}, 
            {DisplayStyles.Output.ToString(), "/Assets/img/StyleLighting.png"}, 
            {DisplayStyles.Door.ToString(), "/Assets/img/StyleDoor.png"}
        };

        /// <summary>
        /// The extra "0" key matches an unset DisplayStyle. DisplayStyles has no member with value
        /// 0, so default(DisplayStyles).ToString() is "0", and InitButtons can still colour a
        /// button whose style was never set.
        /// </summary>
        public static Dictionary<string, string> MapOnColourForStyle = new Dictionary<string, string>
        {
            {DisplayStyles.Area.ToString(), HEX_BLUE},
            {DisplayStyles.Output.ToString(), HEX_GREEN},
            {DisplayStyles.Door.ToString(), HEX_GREEN},
            {"0", HEX_GREEN}
        };

        public static Dictionary<string, string> MapOffColourForStyle = new Dictionary<string, string>
        {
            {DisplayStyles.Area.ToString(), HEX_GREY},
            {DisplayStyles.Output.ToString(), HEX_GREY},
            {DisplayStyles.Door.ToString(), HEX_GREY},
            {"0", HEX_GREY}
        };

        public bool IsDeviceAction
        {
            get
            {
                return InvokedEntityType == InvokedEntityTypes.DeviceOutput;
            }
        }

        public bool IsPanelAction
        {
            get
            {
                return InvokedEntityType == InvokedEntityTypes.PanelArea || InvokedEntityType == InvokedEntityTypes.PanelOutput;
            }
        }

        /// <summary>
        /// The default -1, or any negative value, means the action is not a keyswitch (see
        /// IsKeyswitch).
        /// </summary>
        public int KeyswitchForAreaIndex { get; set; } = -1;

        public bool IsKeyswitch
        {
            get
            {
                return InvokedEntityType == InvokedEntityTypes.DeviceOutput && KeyswitchForAreaIndex >= 0;
            }
        }

        public string TargetUIStr
        {
            get
            {
                // Example: index 3 on a device output with KeyswitchForAreaIndex 2 gives "3
                // (Keyswitch for Area 2)"; otherwise the result is just "3".
                return InvokedEntityIndex.ToString() + (IsKeyswitch ? $" (Keyswitch for Area {KeyswitchForAreaIndex})" : "");
            }
        }

        public string ActionDataOn
        {
            get
            {
                // Pulse and Toggle send the same code for on and off. InvertedLevel swaps the
                // level, so on sends "0". Level, None and any other value send "1".
                switch (SignalMethod)
                {
                    case SignalMethods.Pulse: return "P";
                    case SignalMethods.Toggle: return "T";
                    case SignalMethods.InvertedLevel: return "0";
                    default: return "1";
                }
            }
        }

        public string ActionDataOff
        {
            get
            {
                switch (SignalMethod)
                {
                    case SignalMethods.Pulse: return "P";
                    case SignalMethods.Toggle: return "T";
                    case SignalMethods.InvertedLevel: return "1";
                    default: return "0";
                }
            }
        }

        public bool IsSingleButtonAction
        {
            get
            {
                // The off button is dropped when it is disabled, or for a device output driven by
                // Pulse or Toggle. Example: DeviceOutput with Toggle and EnableOffButton true
                // still counts as single-button, so OffButton stays null.
                return (EnableOffButton == false || (
                    this.IsDeviceAction && (this.SignalMethod == SignalMethods.Pulse
                        || this.SignalMethod == SignalMethods.Toggle)));
            }
        }

        /// <summary>
        /// Set once InitButtons has run and never reset. Property changes made after the first
        /// OnButton or OffButton read are not reflected in the buttons.
        /// </summary>
        private bool m_buttonInitDone = false;
        private EntityControlOption m_on;
        private EntityControlOption m_off;
        public EntityControlOption OnButton
        {
            get { if (m_buttonInitDone == false) InitButtons(); return m_on; }
        }
        public EntityControlOption OffButton
        {
            get { if (m_buttonInitDone == false) InitButtons(); return m_off; }
        }

        /// <summary>
        /// Each button stays null when its condition fails. The colour lookup throws
        /// KeyNotFoundException for a DisplayStyle value that is not a map key, and a null ActionID
        /// throws on ToString().
        /// </summary>
        private void InitButtons()
        {
            if (EnableOnButton)
            {
                m_on = new EntityControlOption
                {
                    ActionName = this.ButtonOnText,
                    ActionURL = this.InvokeURL,
                    EntityID = this.ActionID.ToString(),
                    ActionData = ActionDataOn,
                    Color = MapOnColourForStyle[DisplayStyle.ToString()]
                };
            }
            if (IsSingleButtonAction == false)
            {
                m_off = new EntityControlOption
                {
                    ActionName = this.ButtonOffText,
                    ActionURL = this.InvokeURL,
                    EntityID = this.ActionID.ToString(),
                    ActionData = ActionDataOff,
                    Color = MapOffColourForStyle[DisplayStyle.ToString()]
                };
            }

            m_buttonInitDone = true;
        }

        /// <summary>
        /// A null action falls back to the enum name. Armed and On share the on text, Disarmed and
        /// Off share the off text, and any other state shows its enum name.
        /// </summary>
        public static string EntityStateToUserText(EntityStates state, ActionDTO action)
        {
            if (action == null)
                return state.ToString();

            switch (state)
            {
                case EntityStates.Armed:
                case EntityStates.On:
                    return action.StateOnText;

                case EntityStates.Disarmed:
                case EntityStates.Off:
                    return action.StateOffText;

                default:
                    return state.ToString();
            }
        }

        public enum DisplayStyles { Area = 1, Door = 3, Output = 2 }
        /// <summary>
        /// Area, Output and Input are aliases that share the values of PanelArea, PanelOutput and
        /// DeviceZone, so comparisons treat each pair as the same member.
        /// </summary>
        public enum InvokedEntityTypes
        {
            [Description("Panel Area")]
            PanelArea = 1,
            [Description("Panel Output")]
            PanelOutput = 2,
            [Description("Device Output")]
            DeviceOutput = 3, 
            [Description("Device Alarm Panel")]
            AlarmPanelThingThatJasonWantsToKeep = 4,
            [Description("Device Zone")]
            DeviceZone = 5,
            User = 6,
            PT = 7,
            Area = PanelArea,
            Output = PanelOutput,
            Input = DeviceZone,

        }

        public enum SignalMethods
        {
            None = 0,
            Level = 1,
            [Description("Inverted Level")]
            InvertedLevel = 2,
            Pulse = 3,
            Toggle = 4
        }
    }
}
