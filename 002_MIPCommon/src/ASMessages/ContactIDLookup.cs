/*
 * Builds fixed lookup tables that turn Contact ID event codes into descriptive objects, and turns
 * a transition class plus an event qualifier into display text. The static constructor fills two
 * dictionaries once, before any member of the class is first used; after that, the code shown only
 * reads them. GetEvent matches the full code exactly, while GetCategory rounds the code down to
 * its tens group, so one category entry covers up to ten event codes. Neither lookup returns null,
 * because a miss falls back to a shared "unknown" object. GetTransitionDescription is typically
 * fed the transition class of a category from GetCategory, together with the qualifier from the
 * message.
 */
using System;
using System.Collections.Generic;

using IXLAVO.FlatFileLogging;

namespace MIPCommon.ASMessages
{
    /// <summary>
    /// Static, so there is a single set of tables for the whole process and no instance state to
    /// manage.
    /// </summary>
    public static class ContactIDLookup
    {
        /// <summary>
        /// Keyed by the complete event code, for example 134, and read only by GetEvent.
        /// </summary>
        private static Dictionary<UInt16, CIDEventCode> s_eventCodes = new Dictionary<UInt16, CIDEventCode>();
        /// <summary>
        /// Keyed by codes that are multiples of ten, because GetCategory only ever looks up a code
        /// rounded down to its tens group.
        /// </summary>
        private static Dictionary<UInt16, CIDEventCategory> s_eventCategories = new Dictionary<UInt16, CIDEventCategory>();
        /// <summary>
        /// Shared fallback returned by GetEvent for any code missing from the table; its code is 0,
        /// not the code that was requested.
        /// </summary>
        private static CIDEventCode s_unknownEvent = new CIDEventCode(0, CIDDataType.Uninterpreted, "Unkown");
        /// <summary>
        /// Fallback category for unlisted groups. It uses AlarmRestore, so GetTransitionDescription
        /// still gives alarm-style wording ("New Event", "Restore", "Previous") for events whose
        /// group is unknown.
        /// </summary>
        private static CIDEventCategory s_unknownCategory = new CIDEventCategory(0, CIDTransitionClass.AlarmRestore, "Unknown");

        /// <summary>
        /// Runs once, before the first use of any static member. If any Add call throws, for
        /// example on a repeated key, type initialization fails and every later use of the class
        /// throws.
        /// </summary>
        static ContactIDLookup()
        {
            // Each event records its code, a CIDDataType and a description. Across the table the
            // data types used are Uninterpreted, Input and User. Codes are grouped by hundreds,
            // matching the category ranges added further down.
            AddEvent(100, CIDDataType.Uninterpreted, "Medical");
            AddEvent(101, CIDDataType.Uninterpreted, "Personal Emergency");
            AddEvent(102, CIDDataType.Uninterpreted, "Action Request");
            AddEvent(110, CIDDataType.Input, "Fire");
            AddEvent(111, CIDDataType.Input, "Fire");
            AddEvent(112, CIDDataType.Uninterpreted, "Fire Verification");
            AddEvent(113, CIDDataType.Uninterpreted, "Water Water Flow");
            AddEvent(114, CIDDataType.Uninterpreted, "Heat Heat");
            AddEvent(115, CIDDataType.Input, "Pull Station");
            AddEvent(116, CIDDataType.Uninterpreted, "Duct");
            AddEvent(117, CIDDataType.Uninterpreted, "Flame");
            AddEvent(118, CIDDataType.Uninterpreted, "High Near");

            AddEvent(120, CIDDataType.Uninterpreted, "Panic");
            AddEvent(121, CIDDataType.User, "Duress");
            AddEvent(122, CIDDataType.Uninterpreted, "Silent");
            AddEvent(123, CIDDataType.Input, "Audible");
            AddEvent(124, CIDDataType.Uninterpreted, "Duress Access");
            AddEvent(125, CIDDataType.Input, "Duress Access Shunt");
            AddEvent(130, CIDDataType.Uninterpreted, "Burglary");
            AddEvent(131, CIDDataType.Input, "Perimeter");
            AddEvent(132, CIDDataType.Input, "Interior");
            AddEvent(133, CIDDataType.Uninterpreted, "24 Hour Burglary Safe Instrusion");
            AddEvent(134, CIDDataType.Input, "Entry/Exit");
            AddEvent(135, CIDDataType.Uninterpreted, "Day/Night");
            AddEvent(136, CIDDataType.Uninterpreted, "Outdoor");
            AddEvent(137, CIDDataType.Uninterpreted, "Tamper (HW)");
            AddEvent(138, CIDDataType.Input, "Near Alarm");
            AddEvent(139, CIDDataType.Uninterpreted, "Intrusion Verifier");
            AddEvent(140, CIDDataType.Input, "General Alarm");
            AddEvent(141, CIDDataType.Uninterpreted, "Polling Loop Open");
            AddEvent(142, CIDDataType.Uninterpreted, "Polling Loop Short");
            AddEvent(143, CIDDataType.Uninterpreted, "Expansion Module Failure");

            AddEvent(144, CIDDataType.Input, "Sensor Tamper");
            AddEvent(145, CIDDataType.Input, "Expansion Module Tamper");
            AddEvent(146, CIDDataType.Uninterpreted, "Silent Burglary");
            AddEvent(147, CIDDataType.Uninterpreted, "Sensor Supervision");
            AddEvent(150, CIDDataType.Uninterpreted, "24 Hour Non-Burglary");
            AddEvent(151, CIDDataType.Uninterpreted, "Gas Detected");
            AddEvent(152, CIDDataType.Uninterpreted, "Refrigeration");
            AddEvent(153, CIDDataType.Uninterpreted, "Loss of Heat");
            AddEvent(154, CIDDataType.Uninterpreted, "Water Leakage");
            AddEvent(155, CIDDataType.Uninterpreted, "Foil Break");
            AddEvent(156, CIDDataType.Uninterpreted, "Day Trouble");
            AddEvent(157, CIDDataType.Uninterpreted, "Low Bottled Gas Level");
            AddEvent(158, CIDDataType.Uninterpreted, "High Temp");
            AddEvent(159, CIDDataType.Uninterpreted, "Low Temp");

            AddEvent(161, CIDDataType.Uninterpreted, "Loss of Air Flow");
            AddEvent(162, CIDDataType.Uninterpreted, "Carbon Monoxide Detected");
            AddEvent(163, CIDDataType.Input, "Tank Level");

            // The 200s are the fire supervisory events; codes 200–206 all fall into category 200.
            AddEvent(200, CIDDataType.Input, "Fire Supervisory");
            AddEvent(201, CIDDataType.Uninterpreted, "Low Water Pressure");
            AddEvent(202, CIDDataType.Uninterpreted, "Low CO2");
            AddEvent(203, CIDDataType.Uninterpreted, "Gate Valve Sensor");
            AddEvent(204, CIDDataType.Uninterpreted, "Low Water Level");
            AddEvent(205, CIDDataType.Uninterpreted, "Pump Activated");
            AddEvent(206, CIDDataType.Uninterpreted, "Pump Failure");

            // Codes 300–313 span categories 300 and 310, which are both "System". Code 313 is one
            // of the few system events typed as User.
            AddEvent(300, CIDDataType.Uninterpreted, "System Fault/Trouble");
            AddEvent(301, CIDDataType.Uninterpreted, "AC Loss");
            AddEvent(302, CIDDataType.Uninterpreted, "Low System Battery");
            AddEvent(303, CIDDataType.Uninterpreted, "RAM Checksum Bad");
            AddEvent(304, CIDDataType.Uninterpreted, "ROM Checksum Bad");
            AddEvent(305, CIDDataType.Uninterpreted, "System Reset");
            AddEvent(306, CIDDataType.Uninterpreted, "Panel Programming Changed");
            AddEvent(307, CIDDataType.Uninterpreted, "Self Test Failure");
            AddEvent(308, CIDDataType.Input, "System Shutdown");

            AddEvent(309, CIDDataType.Uninterpreted, "Battery Test Failure");
            AddEvent(310, CIDDataType.Uninterpreted, "Ground Fault");
            AddEvent(311, CIDDataType.Uninterpreted, "Battery Missing/Dead");
            AddEvent(312, CIDDataType.Uninterpreted, "Power Supply Overcurrent");
            AddEvent(313, CIDDataType.User, "Engineer Reset");
            AddEvent(320, CIDDataType.Uninterpreted, "Sounder Relay");
            AddEvent(321, CIDDataType.Input, "Bell 1");
            AddEvent(322, CIDDataType.Uninterpreted, "Bell 2");
            AddEvent(323, CIDDataType.Uninterpreted, "Alarm Relay");
            AddEvent(324, CIDDataType.Uninterpreted, "Trouble Relay");
            AddEvent(325, CIDDataType.Uninterpreted, "Reversing Relay");
            AddEvent(326, CIDDataType.Uninterpreted, "Notification Appliance");
            AddEvent(327, CIDDataType.Uninterpreted, "System Peripheral Trouble");

            // The 330s and 340s map to the "Peripheral" categories. There is no 340 event code
            // itself, only 341–344.
            AddEvent(330, CIDDataType.Uninterpreted, "Polling Loop Open");
            AddEvent(331, CIDDataType.Input, "Polling Loop Open");
            AddEvent(332, CIDDataType.Input, "Polling Loop Short");
            AddEvent(333, CIDDataType.Uninterpreted, "Expansion Module Failure");
            AddEvent(334, CIDDataType.Uninterpreted, "Repeater Failure");
            AddEvent(335, CIDDataType.Uninterpreted, "Local Printer Out Paper");
            AddEvent(336, CIDDataType.Uninterpreted, "Local Printer Failure");
            AddEvent(337, CIDDataType.Uninterpreted, "Exp. Module DC Loss");

            AddEvent(338, CIDDataType.Uninterpreted, "Exp. Module Low Batt");
            AddEvent(339, CIDDataType.Uninterpreted, "Exp. Module Event");
            AddEvent(341, CIDDataType.Uninterpreted, "Exp. Module Tamper");
            AddEvent(342, CIDDataType.Uninterpreted, "Exp. Module AC Loss");
            AddEvent(343, CIDDataType.Uninterpreted, "Exp. Module Self Test Fail");
            AddEvent(344, CIDDataType.Input, "RF Receiver Jam Detect");
            AddEvent(350, CIDDataType.Uninterpreted, "Communication Trouble");
            AddEvent(351, CIDDataType.Uninterpreted, "Telco 1 Fault");
            AddEvent(352, CIDDataType.Input, "Telco 2 Fault");
            AddEvent(353, CIDDataType.Uninterpreted, "Long Range Radio Fault");
            AddEvent(354, CIDDataType.Uninterpreted, "Failure to Communicate");
            AddEvent(355, CIDDataType.Uninterpreted, "Loss of Long Range Radio Supervision");
            AddEvent(356, CIDDataType.Uninterpreted, "Loss of Central Polling");
            AddEvent(357, CIDDataType.Uninterpreted, "Long Range Radio VSWR Problem");

            AddEvent(370, CIDDataType.Uninterpreted, "Protection Loop");
            AddEvent(371, CIDDataType.Input, "Protection Loop");
            AddEvent(372, CIDDataType.Uninterpreted, "Protection Loop Open");
            AddEvent(373, CIDDataType.Uninterpreted, "Fire Trouble");
            AddEvent(374, CIDDataType.Uninterpreted, "Exit Error");
            AddEvent(375, CIDDataType.Uninterpreted, "Panic Zone Trouble");
            AddEvent(376, CIDDataType.Uninterpreted, "Hold-up Zone Trouble");
            AddEvent(377, CIDDataType.Uninterpreted, "Swinger Trouble");
            AddEvent(378, CIDDataType.Uninterpreted, "Cross-zone Trouble");
            AddEvent(380, CIDDataType.Uninterpreted, "Sensor Trouble");
            AddEvent(381, CIDDataType.Input, "Loss of Supervision- Radio");
            AddEvent(382, CIDDataType.Input, "Loss of Supervision- Universal Transceiver");

            AddEvent(383, CIDDataType.Uninterpreted, "Sensor Tamper");
            AddEvent(384, CIDDataType.Uninterpreted, "RF Low Battery");
            AddEvent(385, CIDDataType.Uninterpreted, "Smoke Detector High Sensitivity");
            AddEvent(386, CIDDataType.Input, "Smoke Detector Low Sensitivity");
            AddEvent(387, CIDDataType.Uninterpreted, "Intrusion Detector High Sensitivity");
            AddEvent(388, CIDDataType.Input, "Intrusion Detector Low Sensitivity");
            AddEvent(389, CIDDataType.Input, "Sensor Self-test Failure");
            AddEvent(391, CIDDataType.Uninterpreted, "Sensor Watch Trouble");
            AddEvent(392, CIDDataType.Input, "Drift Compensation Error");
            AddEvent(393, CIDDataType.Input, "Maintenance Alert");

            // Open/close events are mostly typed User. Through categories 400, 440 and 450 they
            // get the OpenClose transition class, which changes the wording
            // GetTransitionDescription returns.
            AddEvent(400, CIDDataType.User, "Open/Close");
            AddEvent(401, CIDDataType.User, "Open/Close by User");
            AddEvent(402, CIDDataType.User, "Group O/C");
            AddEvent(403, CIDDataType.User, "Automatic O/C");
            AddEvent(404, CIDDataType.User, "Late to Open");
            AddEvent(405, CIDDataType.User, "Deferred O/C");
            AddEvent(406, CIDDataType.User, "Cancel");

            AddEvent(407, CIDDataType.User, "Remote Arm/Disarm");
            AddEvent(408, CIDDataType.User, "Quick Arm");
            AddEvent(409, CIDDataType.User, "Logoff");
            AddEvent(441, CIDDataType.User, "Armed Stay");
            AddEvent(442, CIDDataType.User, "Keyswitch O/C");

            AddEvent(450, CIDDataType.User, "Exception O/C");
            AddEvent(451, CIDDataType.User, "Early O/C");
            AddEvent(452, CIDDataType.User, "Late O/C");
            AddEvent(453, CIDDataType.User, "Failed to Open");
            AddEvent(454, CIDDataType.User, "Failed to Close");
            AddEvent(455, CIDDataType.User, "Auto Arm Failed");

            AddEvent(456, CIDDataType.User, "Partial Arm");
            AddEvent(457, CIDDataType.User, "Exit Error");
            AddEvent(458, CIDDataType.User, "User Oncontrol");
            AddEvent(459, CIDDataType.User, "Recent Close");
            // Codes 461–466 round down to 460. No category 460 is added below, so GetCategory
            // returns the unknown category for them, whose class is AlarmRestore.
            AddEvent(461, CIDDataType.Uninterpreted, "Wrong Code Entry");
            AddEvent(462, CIDDataType.User, "Legal Code Entry");
            AddEvent(463, CIDDataType.User, "Re-arm after Alarm");
            AddEvent(464, CIDDataType.User, "Auto Arm Time Extended");
            AddEvent(465, CIDDataType.Uninterpreted, "Panic Alarm Reset");
            AddEvent(466, CIDDataType.User, "Service On/Off Premises");

            // These 410s codes come after the 460s in source order. Order has no effect, because
            // the dictionary is keyed by code and not by insertion position.
            AddEvent(411, CIDDataType.User, "Callback Request Made");
            AddEvent(412, CIDDataType.User, "Success-Download/Access");
            AddEvent(413, CIDDataType.User, "Unsuccessful- Access");
            AddEvent(414, CIDDataType.User, "System Shutdown Command");
            AddEvent(415, CIDDataType.User, "Dialer Shutdown Command");
            AddEvent(416, CIDDataType.Uninterpreted, "with User ID");

            AddEvent(421, CIDDataType.User, "Access Denied");
            AddEvent(422, CIDDataType.User, "Armed by User ID");
            AddEvent(423, CIDDataType.Uninterpreted, "Forced Access");
            AddEvent(424, CIDDataType.User, "Egress Denied");
            AddEvent(425, CIDDataType.User, "Egress Granted");
            AddEvent(426, CIDDataType.Uninterpreted, "Access Door Propped Open");
            AddEvent(427, CIDDataType.Uninterpreted, "Access Door Forced Open");
            AddEvent(428, CIDDataType.Uninterpreted, "Egress Door Forced Open");
            AddEvent(429, CIDDataType.User, "User ID Access Granted");
            AddEvent(430, CIDDataType.User, "User ID Door Open");
            AddEvent(431, CIDDataType.User, "User ID Opened no Access");
            AddEvent(432, CIDDataType.Input, "Exit Request to End");
            AddEvent(433, CIDDataType.Uninterpreted, "Sounder Silence/Reset");
            AddEvent(434, CIDDataType.Uninterpreted, "Door Close, Door Re-secured");

            // The 500s split across categories: 501 goes to 500 "System Disabled", 520–527 to 520
            // "Sounder/Relay", 531–532 to 530 "System Disabled", and 551–553 to 550
            // "Communication".
            AddEvent(501, CIDDataType.Input, "Access Reader Open/Close");
            AddEvent(520, CIDDataType.Uninterpreted, "Sounder Relay Disabled");
            AddEvent(521, CIDDataType.Input, "Sounder 1 Disabled");
            AddEvent(522, CIDDataType.Uninterpreted, "Sounder 2 Disabled");
            AddEvent(523, CIDDataType.Uninterpreted, "Alarm Relay Disabled");
            AddEvent(524, CIDDataType.Uninterpreted, "Trouble Relay Disabled");
            AddEvent(525, CIDDataType.Input, "Reversing Relay Disabled");
            AddEvent(526, CIDDataType.Uninterpreted, "Notification Appliance Disabled");
            AddEvent(527, CIDDataType.Input, "Telco 1 Disabled");
            AddEvent(531, CIDDataType.Input, "Module Added");
            AddEvent(532, CIDDataType.Input, "Module Removed");

            AddEvent(551, CIDDataType.Input, "Dialer Disabled");
            AddEvent(552, CIDDataType.Input, "Radio Transmitter Disabled");
            AddEvent(553, CIDDataType.Uninterpreted, "Receiver Disabled");
            // The 570s bypass events all round down to category 570 "Zone/Sensor".
            AddEvent(570, CIDDataType.Uninterpreted, "Zone Bypass");
            AddEvent(571, CIDDataType.Uninterpreted, "Fire Bypass (no eng. code req.)");
            AddEvent(572, CIDDataType.Uninterpreted, "24 Hour Zone Bypass");
            AddEvent(573, CIDDataType.Input, "Fire Bypass (eng. code req.)");
            AddEvent(574, CIDDataType.User, "Fire Bypass (user code)");
            AddEvent(575, CIDDataType.Uninterpreted, "Fire Supervisory Bypass"); 
            AddEvent(576, CIDDataType.Input, "Soak Test on Zone Start");
            AddEvent(577, CIDDataType.Uninterpreted, "Zone Fault Bypass");

            // Test and miscellaneous events run 601–654. Every tens group used here has a category
            // entry, with 630 labelled "Schedule".
            AddEvent(601, CIDDataType.Uninterpreted, "Manual Test Report");
            AddEvent(602, CIDDataType.Input, "Periodic Test Transmission");
            AddEvent(603, CIDDataType.Uninterpreted, "Periodic Test- System Trouble Present");
            AddEvent(604, CIDDataType.User, "Periodic RF Transmission");
            AddEvent(605, CIDDataType.Uninterpreted, "Fire Test");
            AddEvent(606, CIDDataType.Input, "Awaiting Service");
            AddEvent(607, CIDDataType.User, "Walk Test Initiated");
            AddEvent(608, CIDDataType.Uninterpreted, "Walk Test Ended");
            AddEvent(609, CIDDataType.Uninterpreted, "Walk Test Initiated 2");
            AddEvent(611, CIDDataType.Uninterpreted, "Point Test Transmission");
            AddEvent(612, CIDDataType.Uninterpreted, "Point Test Transmission Not Received");
            AddEvent(613, CIDDataType.Uninterpreted, "Intrusion Zone Walk Test");
            AddEvent(614, CIDDataType.Uninterpreted, "Fire Zone Walk Test");
            AddEvent(615, CIDDataType.Input, "Panic Zone Walk Test");
            AddEvent(616, CIDDataType.Input, "Service Request");
            AddEvent(621, CIDDataType.Input, "Event Log Reset");
            AddEvent(622, CIDDataType.Uninterpreted, "Event Log 50% Full");
            AddEvent(623, CIDDataType.Uninterpreted, "Event Log 90% Full");

            AddEvent(624, CIDDataType.Input, "Event Log Overflow");
            AddEvent(625, CIDDataType.User, "Time/Date Reset");
            AddEvent(626, CIDDataType.Uninterpreted, "Time/Date Inaccurate");
            AddEvent(627, CIDDataType.Input, "Program Mode Entry");
            AddEvent(628, CIDDataType.Uninterpreted, "Program Mode Exit");
            AddEvent(629, CIDDataType.Input, "32 Hour Event Log Marker");
            AddEvent(630, CIDDataType.Uninterpreted, "Schedule Change");
            AddEvent(631, CIDDataType.Uninterpreted, "Exception Schedule Change");
            AddEvent(632, CIDDataType.Uninterpreted, "Access Schedule Change");
            AddEvent(641, CIDDataType.Input, "Senior Watch Trouble");
            AddEvent(642, CIDDataType.User, "Latch-key Supervision");

            AddEvent(654, CIDDataType.Input, "System Inactivity");
            // Category keys must be multiples of ten; any other key could never be matched by
            // GetCategory. Worked example: event 134 gives 134/10*10 = 130, which finds "Burglary"
            // with class AlarmRestore.
            AddCategory(100, CIDTransitionClass.AlarmRestore, "Medical");
            AddCategory(110, CIDTransitionClass.AlarmRestore, "Fire");
            AddCategory(120, CIDTransitionClass.AlarmRestore, "Panic");
            AddCategory(130, CIDTransitionClass.AlarmRestore, "Burglary");
            AddCategory(140, CIDTransitionClass.AlarmRestore, "General");
            AddCategory(150, CIDTransitionClass.AlarmRestore, "24 Hour Non-Burglary");
            // Event 161 gives 160, so the 160 entry is what lets codes 161–163 resolve. It repeats
            // the 150 description so both groups display alike.
            AddCategory(160, CIDTransitionClass.AlarmRestore, "24 Hour Non-Burglary");
            AddCategory(200, CIDTransitionClass.AlarmRestore, "Fire Supervisory");
            AddCategory(210, CIDTransitionClass.AlarmRestore, "Fire Supervisory");
            AddCategory(300, CIDTransitionClass.AlarmRestore, "System");
            AddCategory(310, CIDTransitionClass.AlarmRestore, "System");
            // Keys 330 and 340 share a description, so events 331 and 344 both report
            // "Peripheral".
            AddCategory(330, CIDTransitionClass.AlarmRestore, "Peripheral" );
            AddCategory(340, CIDTransitionClass.AlarmRestore, "Peripheral" );

            // Key 320 is added after 330 and 340; as with events, insertion order does not matter.
            AddCategory(320, CIDTransitionClass.AlarmRestore, "Sounder/Relay");
            AddCategory(350, CIDTransitionClass.AlarmRestore, "Communication");
            AddCategory(360, CIDTransitionClass.AlarmRestore, "Communication");
            AddCategory(370, CIDTransitionClass.AlarmRestore, "Zone/Sensor");
            AddCategory(380, CIDTransitionClass.AlarmRestore, "Zone/Sensor");

            // These three are the only categories with the OpenClose class. For example, event 401
            // gives 400, which yields "Open Area" or "Close Area" instead of "New Event" or
            // "Restore".
            AddCategory(400, CIDTransitionClass.OpenClose, "Open/Close");
            AddCategory(440, CIDTransitionClass.OpenClose, "Open/Close");
            AddCategory(450, CIDTransitionClass.OpenClose, "Open/Close");



            // Access control groups keep the AlarmRestore class even though their event codes sit
            // in the 400s next to the open/close groups. Event 422 gives 420, so it uses alarm
            // wording.
            AddCategory(410, CIDTransitionClass.AlarmRestore, "Access Control");
            AddCategory(420, CIDTransitionClass.AlarmRestore, "Access Control");
            AddCategory(430, CIDTransitionClass.AlarmRestore, "Access Control");

            // 520 is not in this run, because it belongs to "Sounder/Relay" below.
            AddCategory(500, CIDTransitionClass.AlarmRestore, "System Disabled");
            AddCategory(510, CIDTransitionClass.AlarmRestore, "System Disabled");
            AddCategory(530, CIDTransitionClass.AlarmRestore, "System Disabled");
            AddCategory(540, CIDTransitionClass.AlarmRestore, "System Disabled");

            AddCategory(520, CIDTransitionClass.AlarmRestore, "Sounder/Relay");
            AddCategory(550, CIDTransitionClass.AlarmRestore, "Communication");
            AddCategory(560, CIDTransitionClass.AlarmRestore, "Communication");
            AddCategory(570, CIDTransitionClass.AlarmRestore, "Zone/Sensor");

            // Groups 600 through 650 are all "Test/Misc.", except 630, which is "Schedule". Event
            // 654 gives 650 and resolves here.
            AddCategory(600, CIDTransitionClass.AlarmRestore, "Test/Misc.");
            AddCategory(610, CIDTransitionClass.AlarmRestore, "Test/Misc.");
            AddCategory(620, CIDTransitionClass.AlarmRestore, "Test/Misc.");
            AddCategory(630, CIDTransitionClass.AlarmRestore, "Schedule");
            AddCategory(640, CIDTransitionClass.AlarmRestore, "Test/Misc.");
            AddCategory(650, CIDTransitionClass.AlarmRestore, "Test/Misc.");

        }

        /// <summary>
        /// Returns the entry whose key equals eventCode exactly, with no rounding. An unlisted code
        /// such as 119 returns s_unknownEvent, so the result is never null. Callers that need the
        /// original code after a miss must keep it themselves.
        /// </summary>
        public static CIDEventCode GetEvent(UInt16 eventCode)
        {
            CIDEventCode lhs; 
            // TryGetValue does a single lookup and leaves lhs at its default on a miss; the
            // assignment below then replaces that default with the fallback.
            if (!s_eventCodes.TryGetValue(eventCode, out lhs))
            {
                lhs = s_unknownEvent;
            }

            return lhs;
        }

        /// <summary>
        /// Finds the category for an event by truncating its code to the tens group. The result is
        /// never null: groups with no entry, such as 460 or 900, return s_unknownCategory.
        /// </summary>
        public static CIDEventCategory GetCategory(UInt16 eventCode)
        {
            CIDEventCategory lhs; 
            // Integer division discards the last digit, so 137/10 = 13, and 13*10 = 130. The
            // arithmetic is done as int, which is why it is cast back to UInt16. The largest
            // input, 65535, becomes 65530, which still fits.
            if (!s_eventCategories.TryGetValue((UInt16)(eventCode / 10 * 10), out lhs))
            {
                lhs = s_unknownCategory;
            }

            return lhs;
        }

        /// <summary>
        /// Converts a transition class and an event qualifier into short display text. Both classes
        /// accept the same three qualifier values, but the first two are worded as new/restore for
        /// alarms and as open/close for areas. Any other qualifier, or any other class value, gives
        /// "Unknown".
        /// </summary>
        public static string GetTransitionDescription(
            CIDTransitionClass transitionType,
            ContactIDMessage.EventQualCode qualCode )
        {
            if ( transitionType == CIDTransitionClass.AlarmRestore )
            {
                // Only the three named qualifier values return here; all others drop through to
                // the checks below.
                switch ( qualCode )
                {
                case ContactIDMessage.EventQualCode.NewEventOrOpening:
                    return "New Event";
                case ContactIDMessage.EventQualCode.NewRestoreOrClose:
                    return "Restore";
                case ContactIDMessage.EventQualCode.PreviousCondition:
                    return "Previous";
                // Breaking here leaves the AlarmRestore branch. The OpenClose test below cannot
                // also match the same value, so control reaches the final "Unknown".
                default:
                    break;
                }
                    
            }
            // This is a separate if rather than else-if, but the result is the same because
            // transitionType can equal only one of the two classes.
            if ( transitionType == CIDTransitionClass.OpenClose )
            {
                switch ( qualCode )
                {
                case ContactIDMessage.EventQualCode.NewEventOrOpening:
                    return "Open Area";
                case ContactIDMessage.EventQualCode.NewRestoreOrClose:
                    return "Close Area";
                case ContactIDMessage.EventQualCode.PreviousCondition:
                    // "Previous" is returned for both classes, so callers cannot tell the class
                    // from this text alone.
                    return "Previous";
                default:
                    break;
                }
            }
            // Reached for qualifiers outside the three handled values, and for any transition
            // class other than AlarmRestore and OpenClose.
            return "Unknown";
        }
        
        /// <summary>
        /// Stores the code both as the dictionary key and inside the CIDEventCode. Dictionary.Add
        /// throws ArgumentException on a repeated code. Because this is only called from the static
        /// constructor, a duplicate would stop the class from initializing.
        /// </summary>
        private static void AddEvent(UInt16 code, CIDDataType dataType, string description)
        {
            s_eventCodes.Add(code, new CIDEventCode(code, dataType, description));
        }

        /// <summary>
        /// Same duplicate rule as AddEvent. In addition, a code that is not a multiple of ten would
        /// be stored but never found, because GetCategory only looks up rounded codes.
        /// </summary>
        private static void AddCategory(UInt16 code, CIDTransitionClass transitionClass, string description)
        {
            s_eventCategories.Add(code, new CIDEventCategory(code, transitionClass, description));
        }


    }
}
