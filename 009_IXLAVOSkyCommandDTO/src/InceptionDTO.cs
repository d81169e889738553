/*
 * Holds the request and response shapes for redirecting to an Inception device, plus a catalog of
 * control buttons for one entity of a device. InceptionActionDTO's constructor fills Buttons once,
 * keyed by the ACTION_, DOOR_ and OUTPUT_ constants. Each button's ActionData equals its key and
 * its EntityID is the entity's ID. The Get*Options methods then pick buttons from that table by
 * permission flags and return them in a fixed display order. They look up only keys the
 * constructor adds, so they find entries unless Buttons is replaced or emptied from outside.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// MultipathP/ Skycommand still have the choice to manage central forwarding on a thirdparty basis,
    /// not like IPB were surface is on-demand 
    /// </summary>
    public class RedirectToInceptionRequest
    {
        public string Serial { get; set; }
    }

    /// <summary>
    /// Same shape as RedirectToDeviceResponse, kept as a separate type for the Inception path.
    /// </summary>
    public class RedirectToInceptionResponse
    {
        public string URL { get; set; }
        public bool IsOnline { get; set; }
        public bool FoundKnownInstance { get; set; }
    }
    

    /// <summary>
    /// These are just a hardcoded list of monitor buttons that are available UI side 
    /// </summary>
    public class InceptionActionDTO : ActionDTOBase
    {
        /// <summary>
        /// Each code is both a Buttons key and that button's ActionData. Keys must stay distinct,
        /// because Dictionary.Add throws on a duplicate key while the constructor runs.
        /// </summary>
        public const string ACTION_ARM = "ARM";
        public const string ACTION_DISARM = "DISARM";
        public const string ACTION_STAYARM = "STAYARM";
        public const string ACTION_AWAYARM = "AWAYARM";
        public const string ACTION_SLEEPARM = "SLEEPARM";
        public const string ACTION_ARM_FORCE = "ARM_FORCE";
        public const string ACTION_STAYARM_FORCE = "STAYARM_FORCE";
        public const string ACTION_AWAYARM_FORCE = "AWAYARM_FORCE";
        public const string ACTION_SLEEPARM_FORCE = "SLEEPARM_FORCE";
        public const string FORCE = "FORCE";
        public const string DOOR_GRANT = "GRANT";
        public const string DOOR_LOCK = "LOCK";
        public const string DOOR_UNLOCK = "UNLOCK";
        public const string DOOR_LOCKOUT = "LOCKOUT";
        public const string DOOR_TIMEDLOCK = "TIMEDLOCK";
        public const string DOOR_REINSTATE = "REINSTATE";
        public const string OUTPUT_ON = "ON";
        public const string OUTPUT_OFF = "OFF";
        public const string OUTPUT_TIMEDON = "TIMEDON";
        public const string OUTPUT_TIMEDOFF = "TIMEDOFF";
        public const string TIMED = "TIMED";
        public const string INPUT_ISOLATE = "ISOLATE";
        public const string INPUT_DEISOLATE = "DEISOLATE";

        public EntityTypes EntityType { get; set; }

        /// <summary>
        /// Built per instance by the constructor. The Get*Options lists hold these same option
        /// objects, not copies, so changing a returned option changes the entry here.
        /// </summary>
        public Dictionary<string, EntityControlOption> Buttons { get; set; } = new Dictionary<string, EntityControlOption>();

        /// <summary>
        /// DeviceID, ActionID and Name come from ActionDTOBase. ActionID is set before any button
        /// is built, so every EntityID copies the entity's GUID text, and each ActionURL takes
        /// InvokeURL's value at that moment.
        /// </summary>
        public InceptionActionDTO(Guid device, Guid entity, EntityTypes type, string name)
        {
            DeviceID = device.ToString();
            ActionID = entity.ToString();
            EntityType = type;
            Name = name;

            // Rows group buttons in the UI: the arming choices sit on row 1 and Disarm alone on
            // row 2.
            Buttons.Add(ACTION_ARM, new EntityControlOption
            {
                ActionName = "Arm",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = ACTION_ARM,
                Color = HEX_BLUE,
                UIRowNumber = 1
            });

            // Disarm is the only button here that sets RequiresAuthentication; every other button
            // keeps false.
            Buttons.Add(ACTION_DISARM, new EntityControlOption
            {
                ActionName = "Disarm",
                ActionURL = InvokeURL,
                RequiresAuthentication = true,
                EntityID = ActionID,
                ActionData = ACTION_DISARM,
                Color = HEX_GREY,
                UIRowNumber = 2
            });
            Buttons.Add(ACTION_AWAYARM, new EntityControlOption
            {
                ActionName = "Full Arm",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = ACTION_AWAYARM,
                Color = HEX_BLUE,
                UIRowNumber = 1
            });
            Buttons.Add(ACTION_STAYARM, new EntityControlOption
            {
                ActionName = "Perimeter Arm",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = ACTION_STAYARM,
                Color = HEX_BLUE,
                UIRowNumber = 1
            });
            Buttons.Add(ACTION_SLEEPARM, new EntityControlOption
            {
                ActionName = "Night Arm",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = ACTION_SLEEPARM,
                Color = HEX_BLUE,
                UIRowNumber = 1
            });
            // The force variants share the blue colour and row 1 of the plain arming buttons.
            Buttons.Add(ACTION_ARM_FORCE, new EntityControlOption
            {
                ActionName = "Force Arm",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = ACTION_ARM_FORCE,
                Color = HEX_BLUE,
                UIRowNumber = 1
            });

            Buttons.Add(ACTION_AWAYARM_FORCE, new EntityControlOption
            {
                ActionName = "Force Full Arm",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = ACTION_AWAYARM_FORCE,
                Color = HEX_BLUE,
                UIRowNumber = 1
            });
            Buttons.Add(ACTION_STAYARM_FORCE, new EntityControlOption
            {
                ActionName = "Force Perimeter Arm",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = ACTION_STAYARM_FORCE,
                Color = HEX_BLUE,
                UIRowNumber = 1
            });
            Buttons.Add(ACTION_SLEEPARM_FORCE, new EntityControlOption
            {
                ActionName = "Force Night Arm",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = ACTION_SLEEPARM_FORCE,
                Color = HEX_BLUE,
                UIRowNumber = 1
            });

            // Door buttons put Grant alone on row 1, Lock, Unlock and Lockout on row 2, and
            // Reinstate on row 3, with green for access given and red for lockout.
            Buttons.Add(DOOR_GRANT, new EntityControlOption
            {
                ActionName = "Grant Access",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = DOOR_GRANT,
                Color = HEX_GREEN,
                UIRowNumber = 1
            });
            Buttons.Add(DOOR_LOCK, new EntityControlOption
            {
                ActionName = "Lock",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = DOOR_LOCK,
                Color = HEX_BLUE,
                UIRowNumber = 2
            });
            Buttons.Add(DOOR_UNLOCK, new EntityControlOption
            {
                ActionName = "Unlock",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = DOOR_UNLOCK,
                Color = HEX_GREEN,
                UIRowNumber = 2
            });
            Buttons.Add(DOOR_LOCKOUT, new EntityControlOption
            {
                ActionName = "Lockout",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = DOOR_LOCKOUT,
                Color = HEX_RED,
                UIRowNumber = 2
            });
            Buttons.Add(DOOR_REINSTATE, new EntityControlOption
            {
                ActionName = "Clear Lock Overrides",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = DOOR_REINSTATE,
                Color = HEX_GREY,
                UIRowNumber = 3
            });

            // Output buttons put plain On and Off on row 1, while the timed pair go on rows 2 and
            // 3 and set CanSetDuration.
            Buttons.Add(OUTPUT_ON, new EntityControlOption
            {
                ActionName = "On",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = OUTPUT_ON,
                Color = HEX_GREEN,
                UIRowNumber = 1
            });
            Buttons.Add(OUTPUT_OFF, new EntityControlOption
            {
                ActionName = "Off",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = OUTPUT_OFF,
                Color = HEX_GREY,
                UIRowNumber = 1
            });

            Buttons.Add(OUTPUT_TIMEDON, new EntityControlOption
            {
                ActionName = "Timed On",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = OUTPUT_TIMEDON,
                Color = HEX_GREEN,
                CanSetDuration = true,
                UIRowNumber = 2
            });
            Buttons.Add(OUTPUT_TIMEDOFF, new EntityControlOption
            {
                ActionName = "Timed Off",
                ActionURL = InvokeURL,
                EntityID = ActionID,
                ActionData = OUTPUT_TIMEDOFF,
                Color = HEX_GREY,
                CanSetDuration = true,
                UIRowNumber = 3
            });
        }

        /// <summary>
        /// Builds area buttons with the arm choices first and Disarm last. With multiArm, the
        /// single Arm is replaced by Full, Perimeter and Night Arm; for example arm=true,
        /// disarm=true, multiArm=true gives four buttons, while arm=false ignores multiArm. All
        /// flags false gives an empty list.
        /// </summary>
        public List<EntityControlOption> GetAreaOptions(bool arm, bool disarm, bool multiArm)
        {
            var result = new List<EntityControlOption>();
            if (arm)
            {
                if (multiArm)
                {
                    result.Add(Buttons[ACTION_AWAYARM]);
                    result.Add(Buttons[ACTION_STAYARM]);
                    result.Add(Buttons[ACTION_SLEEPARM]);
                }
                else
                    result.Add(Buttons[ACTION_ARM]);
            }
            if (disarm)
                result.Add(Buttons[ACTION_DISARM]);
            // Each call returns a new list, so callers can reorder or add to it without touching
            // Buttons, though the options inside are shared.
            return result;
        }

        /// <summary>
        /// stateOverride adds three buttons (Lock, Unlock and Clear Lock Overrides), and lockout
        /// sits between them. With every flag true the list reads Grant, Lock, Unlock, Lockout,
        /// Reinstate.
        /// </summary>
        public List<EntityControlOption> GetDoorOptions(bool grant, bool stateOverride, bool lockout)
        {
            var result = new List<EntityControlOption>();
            if (grant)
                result.Add(Buttons[DOOR_GRANT]);
            if (stateOverride)
                result.Add(Buttons[DOOR_LOCK]);
            if (stateOverride)
                result.Add(Buttons[DOOR_UNLOCK]);
            if (lockout)
                result.Add(Buttons[DOOR_LOCKOUT]);
            // Checked again here, not grouped with Lock and Unlock, so that Reinstate comes after
            // Lockout.
            if (stateOverride)
                result.Add(Buttons[DOOR_REINSTATE]);
            return result;
        }

        /// <summary>
        /// One permission flag gates all four output buttons; without it the list is empty, never
        /// null.
        /// </summary>
        public List<EntityControlOption> GetOutputOptions(bool hasPermission)
        {
            var result = new List<EntityControlOption>();
            if (hasPermission)
            {
                result.Add(Buttons[OUTPUT_ON]);
                result.Add(Buttons[OUTPUT_OFF]);
                result.Add(Buttons[OUTPUT_TIMEDON]);
                result.Add(Buttons[OUTPUT_TIMEDOFF]);
            }
            return result;
        }
    }

}
