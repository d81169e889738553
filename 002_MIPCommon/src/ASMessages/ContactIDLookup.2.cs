/*
 * Maps numeric Contact ID event codes to event descriptors and code categories, and turns a
 * transition class plus a qualifier into a display word. The static constructor fills two
 * dictionaries once, through two overloads of Add, and nothing else in the class writes to them,
 * so after type initialisation every public method only reads. GetEvent looks up the exact code,
 * while GetCategory first rounds the code down to a multiple of ten, so one category entry covers
 * ten event codes. A caller typically takes the transition class from the category result and
 * passes it, with the message's qualifier, to GetTransitionDescription. Codes missing from a table
 * yield a shared placeholder object rather than null, so callers need no null checks.
 */
using System;
using System.Collections.Generic;

namespace MIPCommon.ASMessages
{

    /// <summary>
    /// Static, so it holds a single process-wide set of tables; callers use it without creating an
    /// instance.
    /// </summary>
    public static class ContactIDLookup
    {
        /// <summary>
        /// Keyed by the full event code, for example 134, and filled only by the Add overload that
        /// takes a CIDDataType.
        /// </summary>
        private static Dictionary<ushort, CIDEventCode> _EventLookup = new Dictionary<ushort, CIDEventCode>();
        /// <summary>
        /// Keyed by the code rounded down to a multiple of ten, for example 130, and filled only by
        /// the Add overload that takes a CIDTransitionClass.
        /// </summary>
        private static Dictionary<ushort, CIDEventCategory> _CategoryLookup = new Dictionary<ushort, CIDEventCategory>();
        /// <summary>
        /// Returned by GetEvent for any code not in _EventLookup. It has code 0 whatever code was
        /// asked for, so callers that need the original number must keep it themselves.
        /// </summary>
        private static CIDEventCode _UnknownEvent = new CIDEventCode(0, CIDDataType.Zone, "UNKNOWN");
        /// <summary>
        /// Returned by GetCategory for unmatched codes. Because its class is AlarmRestore, passing
        /// it to GetTransitionDescription still gives Alarm, Restore or Still in Alarm instead of
        /// "Unknown".
        /// </summary>
        private static CIDEventCategory _UnknownCategory = new CIDEventCategory(0, CIDTransitionClass.AlarmRestore, "UNKNOWN");

        /// <summary>
        /// Runs once, before the first use of any member. Dictionary.Add throws on a duplicate key,
        /// so each code may appear only once per table. A repeated key would make type
        /// initialisation fail, and every later call into the class would then throw. The same
        /// number may appear in both tables, because they are separate dictionaries.
        /// </summary>
        static ContactIDLookup()
        {
            // Event entries: the second argument is a CIDDataType, so these calls bind to the Add
            // overload that writes _EventLookup. Texts may repeat, as with "Bell 1 Trouble" under
            // 321 and 335; only the numeric keys must be unique.
            Add((ushort)100, CIDDataType.Zone, "Medical");
            Add((ushort)101, CIDDataType.Zone, "Emergency Assistance");
            Add((ushort)102, CIDDataType.Zone, "Personal Emergency");
            Add((ushort)110, CIDDataType.Zone, "Fire");
            Add((ushort)111, CIDDataType.Input, "Fire-Smoke");
            Add((ushort)112, CIDDataType.Zone, "Fire-Combustion");
            Add((ushort)113, CIDDataType.Zone, "Water Flow");
            Add((ushort)114, CIDDataType.Zone, "Heat");
            Add((ushort)115, CIDDataType.Zone, "Police");
            Add((ushort)116, CIDDataType.Input, "Silent Burglary");
            Add((ushort)117, CIDDataType.Input, "Audible Holdup");
            Add((ushort)118, CIDDataType.Zone, "24 Hour Instant");
            Add((ushort)120, CIDDataType.Input, "Panic");
            Add((ushort)121, CIDDataType.User, "Duress");
            Add((ushort)122, CIDDataType.Input, "Silent Holdup");
            Add((ushort)123, CIDDataType.Zone, "Audible Burglary");
            Add((ushort)124, CIDDataType.Zone, "Duress-Access Granted");
            Add((ushort)125, CIDDataType.Zone, "Duress-Egress Granted");
            Add((ushort)130, CIDDataType.Zone, "Burglary");
            Add((ushort)131, CIDDataType.Zone, "Burglary-Perimeter");
            Add((ushort)132, CIDDataType.Zone, "Burglary-Interior");
            Add((ushort)133, CIDDataType.Zone, "Burglary-24H");
            Add((ushort)134, CIDDataType.Input, "Burglary-Entry/Exit");
            Add((ushort)135, CIDDataType.Zone, "Burglary-Day/Night");
            Add((ushort)136, CIDDataType.Input, "Burglary-Outdoor");
            Add((ushort)137, CIDDataType.Zone, "Burglary-Tamper");
            Add((ushort)138, CIDDataType.Zone, "Burglary-Near alarm");
            Add((ushort)139, CIDDataType.Input, "Burglary-Verified");
            Add((ushort)140, CIDDataType.Zone, "General Alarm");
            Add((ushort)141, CIDDataType.Zone, "Polling Loop");
            Add((ushort)142, CIDDataType.Zone, "Burglary-Short Circuit");
            Add((ushort)143, CIDDataType.Input, "Expansion Module Failure");
            Add((ushort)144, CIDDataType.Input, "Sensor Failure");
            Add((ushort)145, CIDDataType.Zone, "Module Tamper");
            Add((ushort)146, CIDDataType.Zone, "Silent Burglary");
            Add((ushort)147, CIDDataType.Zone, "Sensor Supervision Failure");
            Add((ushort)150, CIDDataType.Zone, "24 Hour Non-Burglary");
            Add((ushort)151, CIDDataType.Zone, "Gas Detected");
            Add((ushort)152, CIDDataType.Zone, "Refrigeration");
            Add((ushort)153, CIDDataType.Zone, "Loss of Heat");
            Add((ushort)154, CIDDataType.Zone, "Water Leakage");
            Add((ushort)155, CIDDataType.Zone, "Freeze Alarm");
            Add((ushort)156, CIDDataType.Input, "Day Trouble");
            Add((ushort)157, CIDDataType.Zone, "Low Bottled Gas Level"); 
            Add((ushort)158, CIDDataType.Input, "High Temperature");
            Add((ushort)159, CIDDataType.Zone, "Low Temperature");
            // Codes 161 to 163 have only generic texts here. GetCategory maps them to 160, which
            // has its own category entry.
            Add((ushort)161, CIDDataType.Zone, "Event 161");
            Add((ushort)162, CIDDataType.Zone, "Event 162");
            Add((ushort)163, CIDDataType.Zone, "Event 163");
            Add((ushort)200, CIDDataType.Input, "Fire Supervisory");
            Add((ushort)201, CIDDataType.Zone, "Low Water Pressure");
            Add((ushort)202, CIDDataType.Zone, "Low CO2");
            Add((ushort)203, CIDDataType.Input, "Lifeline 24-hour");
            Add((ushort)204, CIDDataType.Zone, "Low Water Level");
            Add((ushort)205, CIDDataType.Zone, "Pump Activated");
            Add((ushort)206, CIDDataType.Input, "Interior Pump Fail");
            Add((ushort)300, CIDDataType.Zone, "System Trouble");
            Add((ushort)301, CIDDataType.Zone, "AC Loss");
            Add((ushort)302, CIDDataType.Zone, "Low System Battery");
            Add((ushort)303, CIDDataType.Zone, "RAM Checksum Bad");
            Add((ushort)304, CIDDataType.Zone, "ROM Checksum Bad");
            Add((ushort)305, CIDDataType.Input, "System Reset");
            Add((ushort)306, CIDDataType.Zone, "Panel Programming Changed");
            Add((ushort)307, CIDDataType.Zone, "Self-Test Failure");
            Add((ushort)308, CIDDataType.Zone, "System Shutdown");
            Add((ushort)309, CIDDataType.Input, "Battery Test Fail");
            Add((ushort)310, CIDDataType.Input, "Ground Fault");
            Add((ushort)311, CIDDataType.Zone, "Battery Missing/Dead");
            Add((ushort)312, CIDDataType.Zone, "Power Supply Overcurrent");
            Add((ushort)313, CIDDataType.User, "Engineer Reset");
            Add((ushort)320, CIDDataType.Zone, "Sounder/Relay Trouble");
            Add((ushort)321, CIDDataType.Input, "Bell 1 Trouble");
            Add((ushort)322, CIDDataType.Zone, "Bell 2 Trouble");
            Add((ushort)323, CIDDataType.Zone, "Alarm Relay Trouble");
            Add((ushort)324, CIDDataType.Input, "Trouble Relay Trouble");
            Add((ushort)325, CIDDataType.Zone, "Reversing Relay Trouble");
            Add((ushort)326, CIDDataType.Input, "Notification Appliance Ckt. #3");
            Add((ushort)327, CIDDataType.Zone, "Notification Appliance Ckt. #4");
            Add((ushort)330, CIDDataType.Zone, "System Peripheral trouble");
            Add((ushort)331, CIDDataType.Zone, "Network Trouble");
            Add((ushort)332, CIDDataType.Zone, "Network Message");
            Add((ushort)333, CIDDataType.Zone, "Network Failure");
            Add((ushort)334, CIDDataType.Zone, "Repeater Failure");
            Add((ushort)335, CIDDataType.Zone, "Bell 1 Trouble");
            Add((ushort)336, CIDDataType.Zone, "Bell 2 Trouble");
            Add((ushort)337, CIDDataType.Zone, "Alarm Relay Trouble");
            Add((ushort)338, CIDDataType.Input, "Trouble Relay Trouble");
            Add((ushort)339, CIDDataType.Input, "Reversing Relay Trouble");
            Add((ushort)341, CIDDataType.Input, "Extinguish System Trouble");
            Add((ushort)342, CIDDataType.Input, "Multiplex Trouble");
            Add((ushort)343, CIDDataType.Zone, "Fire Alarm Module Failure/Tamper");
            Add((ushort)344, CIDDataType.Zone, "Network Comm./Module Trouble");
            Add((ushort)350, CIDDataType.Zone, "TLM");
            Add((ushort)351, CIDDataType.Zone, "Telephone Line 1 Fault");
            Add((ushort)352, CIDDataType.Zone, "Telephone Line 2 Fault");
            Add((ushort)353, CIDDataType.Zone, "Long Range Radio Transmitter Fault");
            Add((ushort)354, CIDDataType.Zone, "Failure to Communicate");
            Add((ushort)355, CIDDataType.Zone, "Loss of Supervision - RF");
            Add((ushort)356, CIDDataType.Zone, "Loss of Supervision - Fire");
            Add((ushort)357, CIDDataType.Input, "Loss of Supervision - GSM");
            Add((ushort)370, CIDDataType.Zone, "Protection Loop");
            Add((ushort)371, CIDDataType.Zone, "Protection Loop Open");
            Add((ushort)372, CIDDataType.Zone, "Protection Unit Failure");
            Add((ushort)373, CIDDataType.Zone, "Fire Trouble");
            Add((ushort)374, CIDDataType.Zone, "Exit Error");
            Add((ushort)375, CIDDataType.Zone, "Fire supervisory Point Open");
            Add((ushort)376, CIDDataType.Input, "Hold-up Point Open");
            Add((ushort)377, CIDDataType.Zone, "Burglary Point open");
            Add((ushort)378, CIDDataType.Zone, "Radio Jam Present");
            Add((ushort)380, CIDDataType.Input, "Global Trouble");
            Add((ushort)381, CIDDataType.Zone, "Loss of Supervision - RF");
            Add((ushort)382, CIDDataType.Input, "Loss of Supervision - RPM");
            Add((ushort)383, CIDDataType.Zone, "Sensor Tamper");
            Add((ushort)384, CIDDataType.Zone, "RF Battery Low");
            Add((ushort)385, CIDDataType.Zone, "Smoke Detector Hi Sensitivity");
            Add((ushort)386, CIDDataType.Zone, "Smoke Detector Low Sensitivity");
            Add((ushort)387, CIDDataType.Input, "Intrusion Detector Hi Sensitivity");
            Add((ushort)388, CIDDataType.Zone, "Intrusion Detector Low Sensitivity");
            Add((ushort)389, CIDDataType.Zone, "Sensor Self-Test Failure");
            Add((ushort)391, CIDDataType.Zone, "Sensor Watch Trouble");
            Add((ushort)392, CIDDataType.Input, "Drift Compensation Error");
            Add((ushort)393, CIDDataType.Zone, "Maintenance Alarm");
            // Codes 400 to 466 are almost all tagged CIDDataType.User. Their categories (400, 440,
            // 450) are the only OpenClose entries, so they are the codes that get Open/Close
            // wording.
            Add((ushort)400, CIDDataType.User, "Open/Close");
            Add((ushort)401, CIDDataType.User, "O/C by User");
            Add((ushort)402, CIDDataType.User, "Group O/C");
            Add((ushort)403, CIDDataType.User, "Automatic O/C");
            Add((ushort)404, CIDDataType.User, "Late to O/C");
            Add((ushort)405, CIDDataType.User, "Deferred O/C");
            Add((ushort)406, CIDDataType.User, "Cancel");
            Add((ushort)407, CIDDataType.User, "Remote Arm/Disarm");
            Add((ushort)408, CIDDataType.User, "Quick Arm");
            Add((ushort)409, CIDDataType.User, "Keyswitch O/C");
            Add((ushort)441, CIDDataType.User, "Armed Stay");
            Add((ushort)442, CIDDataType.User, "Keyswitch Stay Arm");
            Add((ushort)450, CIDDataType.User, "Exception O/C");
            Add((ushort)451, CIDDataType.User, "Early O/C");
            Add((ushort)452, CIDDataType.User, "Late O/C");
            Add((ushort)453, CIDDataType.User, "Failed to Open");
            Add((ushort)454, CIDDataType.User, "Failed to Close");
            Add((ushort)455, CIDDataType.User, "Auto-Arm Failed");
            Add((ushort)456, CIDDataType.User, "Partial Arm");
            Add((ushort)457, CIDDataType.User, "Exit Error by User");
            Add((ushort)458, CIDDataType.User, "User on Premises");
            Add((ushort)459, CIDDataType.User, "Recent Close");
            Add((ushort)461, CIDDataType.Zone, "Wrong Code");
            Add((ushort)462, CIDDataType.User, "Legal Code");
            Add((ushort)463, CIDDataType.User, "Re-Arm after Alarm");
            Add((ushort)464, CIDDataType.User, "Auto-Arm Time Extended");
            Add((ushort)465, CIDDataType.Zone, "Panic Alarm Reset");
            Add((ushort)466, CIDDataType.User, "Service On/Off Premises");
            // Codes 411 to 434 come after 466. Dictionary lookup does not depend on insertion
            // order, so entries can be added in any sequence.
            Add((ushort)411, CIDDataType.User, "Callback Request Made");
            Add((ushort)412, CIDDataType.User, "Successful Download Access");
            Add((ushort)413, CIDDataType.User, "Unsuccessful Access to Panel");
            Add((ushort)414, CIDDataType.User, "System Shut Down Command Received");
            Add((ushort)415, CIDDataType.User, "Dialer Shut Down");
            Add((ushort)416, CIDDataType.Zone, "Successful Download/Access");
            Add((ushort)421, CIDDataType.User, "Access Denied");
            Add((ushort)422, CIDDataType.User, "Access by User");
            Add((ushort)423, CIDDataType.Zone, "Failed to Close");
            Add((ushort)424, CIDDataType.User, "Egress Denied");
            Add((ushort)425, CIDDataType.User, "Egress Granted");
            Add((ushort)426, CIDDataType.Zone, "Access Door Propped");
            Add((ushort)427, CIDDataType.Zone, "Access Point D.S. Fault");
            Add((ushort)428, CIDDataType.Input, "Access Point Request To Exit");
            Add((ushort)429, CIDDataType.User, "Access Program Mode Entry");
            Add((ushort)430, CIDDataType.User, "Access Point Changed/Exit Program Changed");
            Add((ushort)431, CIDDataType.User, "Access Point Disabled/Enabled");
            Add((ushort)432, CIDDataType.Zone, "Exit Door Propped");
            Add((ushort)433, CIDDataType.Zone, "Access point D.S. Access Denied");
            Add((ushort)434, CIDDataType.Zone, "Access Denied by card No/PIN");

            // The 5xx entries have categories at 500, 520, 530, 550 and 570. Code 501 carries the
            // same "Wrong Code" text as 461, but its category differs (500 versus 460, and 460 has
            // no category entry).
            Add((ushort)501, CIDDataType.Zone, "Wrong Code");
            Add((ushort)520, CIDDataType.Input, "Sounder/Relay");
            Add((ushort)521, CIDDataType.Input, "Bell 1");
            Add((ushort)522, CIDDataType.Zone, "Bell 2");
            Add((ushort)523, CIDDataType.Input, "Alarm Relay");
            Add((ushort)524, CIDDataType.Zone, "Trouble Relay");
            Add((ushort)525, CIDDataType.Input, "Reversing Relay");
            Add((ushort)526, CIDDataType.Input, "Notification Appliance");
            Add((ushort)527, CIDDataType.Zone, "Notification Appliance");
            Add((ushort)531, CIDDataType.Zone, "Module Added");
            Add((ushort)532, CIDDataType.Zone, "Module Removed");
            Add((ushort)551, CIDDataType.Zone, "Dialer Disabled");
            Add((ushort)552, CIDDataType.Input, "Radio Transmitter Disabled");
            Add((ushort)553, CIDDataType.Zone, "Remote Upload/Download Disabled");
            Add((ushort)570, CIDDataType.Zone, "Zone Bypass");
            Add((ushort)571, CIDDataType.Zone, "Fire Bypass");
            Add((ushort)572, CIDDataType.Zone, "24 Hour Zone Bypass");
            Add((ushort)573, CIDDataType.Zone, "Burglary Bypass");
            Add((ushort)574, CIDDataType.User, "Group Bypass");
            Add((ushort)575, CIDDataType.Zone, "Swinger Bypass");
            Add((ushort)576, CIDDataType.Input, "Access Zone Shunt");
            Add((ushort)577, CIDDataType.Zone, "Access Point Bypass");

            // The 6xx test, log and schedule entries. For example, 654 rounds to 650 and gets the
            // category "User Defined".
            Add((ushort)601, CIDDataType.Zone, "Manual Trigger Test Report");
            Add((ushort)602, CIDDataType.Input, "Periodic Test Report");
            Add((ushort)603, CIDDataType.Zone, "Periodic RF Transmission");
            Add((ushort)604, CIDDataType.User, "Fire Test");
            Add((ushort)605, CIDDataType.Zone, "Status Report to Follow");
            Add((ushort)606, CIDDataType.Input, "Listen-in to Follow");
            Add((ushort)607, CIDDataType.User, "Walk Test Mode");
            Add((ushort)608, CIDDataType.Zone, "System Trouble Present");
            Add((ushort)609, CIDDataType.Zone, "Video Transmit Active");
            Add((ushort)611, CIDDataType.Zone, "Point Tested OK");
            Add((ushort)612, CIDDataType.Input, "Point Not Tested");
            Add((ushort)613, CIDDataType.Zone, "Intrusion Zone Walk Tested");
            Add((ushort)614, CIDDataType.Zone, "Fire Zone Walk Tested");
            Add((ushort)615, CIDDataType.Zone, "Panic Zone Walk Tested");
            Add((ushort)616, CIDDataType.Zone, "Service Request");
            Add((ushort)621, CIDDataType.Zone, "Event Log Reset");
            Add((ushort)622, CIDDataType.Zone, "Event Log 50% Full");
            Add((ushort)623, CIDDataType.Input, "Event Log 90% Full");
            Add((ushort)624, CIDDataType.Zone, "Event Log Overflow");
            Add((ushort)625, CIDDataType.User, "Time/Date Reset");
            Add((ushort)626, CIDDataType.Zone, "Time/Date Inaccurate");
            Add((ushort)627, CIDDataType.Zone, "Program Mode Entry");
            Add((ushort)628, CIDDataType.Zone, "Program Mode Exit");
            Add((ushort)629, CIDDataType.Zone, "32 Hour Event Log marker");
            Add((ushort)630, CIDDataType.Input, "Schedule Change");
            Add((ushort)631, CIDDataType.Zone, "Exception Schedule Change");
            Add((ushort)632, CIDDataType.Zone, "Access Schedule Change");
            Add((ushort)641, CIDDataType.Zone, "Senior Watch Trouble");
            Add((ushort)642, CIDDataType.User, "Latch Key Supervision");
            Add((ushort)654, CIDDataType.Input, "System Inactivity");
            

            // Category entries: the second argument is a CIDTransitionClass, so these calls bind
            // to the Add overload that writes _CategoryLookup. Every key is a multiple of ten
            // because GetCategory only ever looks up rounded values; a key ending in any other
            // digit could never be found.
            Add((ushort)100, CIDTransitionClass.AlarmRestore, "Medical");
            Add((ushort)110, CIDTransitionClass.AlarmRestore, "Fire");
            Add((ushort)120, CIDTransitionClass.AlarmRestore, "Panic");
            Add((ushort)130, CIDTransitionClass.AlarmRestore, "Burglary");
            Add((ushort)140, CIDTransitionClass.AlarmRestore, "General Alarm");
            Add((ushort)150, CIDTransitionClass.AlarmRestore, "24 Hour Non-Burglary");
            Add((ushort)160, CIDTransitionClass.AlarmRestore, "24 Hour Non-Burglary");
            Add((ushort)200, CIDTransitionClass.AlarmRestore, "Fire Supervisory");
            Add((ushort)210, CIDTransitionClass.AlarmRestore, "Fire Supervisory");
            Add((ushort)300, CIDTransitionClass.AlarmRestore, "System Trouble");
            Add((ushort)310, CIDTransitionClass.AlarmRestore, "System Trouble");
            Add((ushort)330, CIDTransitionClass.AlarmRestore, "System Peripheral Trouble");
            Add((ushort)340, CIDTransitionClass.AlarmRestore, "System Peripheral Trouble");
            // Listed after 340 but keyed at 320. Lookup order is irrelevant, so for example code
            // 324 still resolves here.
            Add((ushort)320, CIDTransitionClass.AlarmRestore, "Sounder/Relay Trouble");
            Add((ushort)350, CIDTransitionClass.AlarmRestore, "Communication Trouble");
            Add((ushort)360, CIDTransitionClass.AlarmRestore, "Communication Trouble");
            Add((ushort)370, CIDTransitionClass.AlarmRestore, "Protection Loop");
            Add((ushort)380, CIDTransitionClass.AlarmRestore, "Sensor Trouble");
            // Only the three keys 400, 440 and 450 use OpenClose. All other categories use
            // AlarmRestore, which decides whether GetTransitionDescription says Open/Close or
            // Alarm/Restore.
            Add((ushort)400, CIDTransitionClass.OpenClose, "Open/Close");
            Add((ushort)440, CIDTransitionClass.OpenClose, "Open/Close");
            Add((ushort)450, CIDTransitionClass.OpenClose, "Open/Close");
            Add((ushort)410, CIDTransitionClass.AlarmRestore, "Remote Access");
            Add((ushort)420, CIDTransitionClass.AlarmRestore, "Access Control");
            Add((ushort)430, CIDTransitionClass.AlarmRestore, "Access Control");
            Add((ushort)500, CIDTransitionClass.AlarmRestore, "Wrong Code");
            Add((ushort)510, CIDTransitionClass.AlarmRestore, "Sounder/Relay");
            Add((ushort)530, CIDTransitionClass.AlarmRestore, "Sensor Maintenance");
            Add((ushort)540, CIDTransitionClass.AlarmRestore, "Sensor Maintenance");
            // Key 520 also receives codes 521 to 527 from the event table, such as 521 "Bell 1".
            Add((ushort)520, CIDTransitionClass.AlarmRestore, "Sounder/Relay Disabled");
            Add((ushort)550, CIDTransitionClass.AlarmRestore, "Communication Disabled");
            Add((ushort)560, CIDTransitionClass.AlarmRestore, "Communication Disabled");
            Add((ushort)570, CIDTransitionClass.AlarmRestore, "Bypass");
            Add((ushort)600, CIDTransitionClass.AlarmRestore, "Test");
            Add((ushort)610, CIDTransitionClass.AlarmRestore, "Test");
            Add((ushort)620, CIDTransitionClass.AlarmRestore, "Test");
            Add((ushort)630, CIDTransitionClass.AlarmRestore, "Schedule");
            Add((ushort)640, CIDTransitionClass.AlarmRestore, "Senior Watch");
            Add((ushort)650, CIDTransitionClass.AlarmRestore, "User Defined");
        }

        /// <summary>
        /// Exact-key lookup with no rounding. For example, 134 returns "Burglary-Entry/Exit" and
        /// 160 returns _UnknownEvent, because 160 exists only as a category key.
        /// </summary>
        public static CIDEventCode GetEvent(ushort eventCode)
        {
            CIDEventCode event_;
            // TryGetValue avoids the KeyNotFoundException an indexer would throw. On a miss, the
            // shared placeholder replaces the default value that TryGetValue leaves in event_.
            if (!_EventLookup.TryGetValue(eventCode, out event_)) {
                event_ = _UnknownEvent;
            }

            return event_;
        }

        /// <summary>
        /// Takes a full event code, not a category key: the method does the rounding itself, so
        /// callers should not pre-round.
        /// </summary>
        public static CIDEventCategory GetCategory(ushort eventCode)
        {
            CIDEventCategory category;
            // Integer division drops the last digit. Trace: 137 / 10 = 13, then 13 * 10 = 130,
            // giving "Burglary". The arithmetic is done in int and cast back, which cannot
            // overflow because the result never exceeds the input. Codes 0 to 9 round to 0, and
            // 65535 rounds to 65530; neither is a key, so both return _UnknownCategory.
            if (!_CategoryLookup.TryGetValue((ushort)(eventCode/10 * 10), out category)) {
                category = _UnknownCategory;
            }

            return category;
        }

        /// <summary>
        /// Turns a category's transition class and the message qualifier into a word. For example,
        /// AlarmRestore with NewRestoreOrClose gives "Restore", and OpenClose with
        /// NewEventOrOpening gives "Open".
        /// </summary>
        public static string GetTransitionDescription(CIDTransitionClass transitionType, ContactIDMessage.EventQualCode qualCode)
        {
            // The two checks run in sequence. A qualifier that no case matches leaves the switch
            // without returning, falls past the second block (the class cannot match both), and
            // ends at "Unknown".
            if (transitionType == CIDTransitionClass.AlarmRestore) {
                switch (qualCode) {
                    case ContactIDMessage.EventQualCode.NewEventOrOpening:
                        return "Alarm";
                    case ContactIDMessage.EventQualCode.NewRestoreOrClose:
                        return "Restore";
                    case ContactIDMessage.EventQualCode.PreviousCondition:
                        return "Still in Alarm";
                }
            }

            if (transitionType == CIDTransitionClass.OpenClose) {
                switch (qualCode) {
                    case ContactIDMessage.EventQualCode.NewEventOrOpening:
                        return "Open";
                    case ContactIDMessage.EventQualCode.NewRestoreOrClose:
                        return "Close";
                    // Both transition classes return the same text for PreviousCondition; only the
                    // first two qualifiers are worded differently per class.
                    case ContactIDMessage.EventQualCode.PreviousCondition:
                        return "Still in Alarm";
                }
            }

            // Reached for any transition class other than AlarmRestore or OpenClose, or for a
            // qualifier not listed in the matching switch.
            return "Unknown";
        }

        /// <summary>
        /// Builds the descriptor from the same code used as its key, so GetEvent(x).code equals x
        /// for every table hit. Picked by overload resolution whenever the second argument is a
        /// CIDDataType.
        /// </summary>
        private static void Add(ushort eventCode, CIDDataType dataType, string text)
        {
            _EventLookup.Add(eventCode, new CIDEventCode(eventCode, dataType, text));
        }

        /// <summary>
        /// Picked when the second argument is a CIDTransitionClass. The category descriptor stores
        /// the rounded key, not an individual event code.
        /// </summary>
        private static void Add(ushort category, CIDTransitionClass transitionClass, string text)
        {
            _CategoryLookup.Add(category, new CIDEventCategory(category, transitionClass, text));
        }


    }
}
