#pragma warning disable 1591

namespace LogViewer {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class IconResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IconResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringTable.ReadString(53158), typeof(IconResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap add {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53229), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap agt_back {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53236), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap agt_back_green {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53253), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap agt_down_yellow {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53282), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap agt_fore_green {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53313), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap agt_fore_green_end {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53342), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap agt_fore_yellow {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53379), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap agt_update_misc {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53410), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap agt_Utilities {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53441), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarmd {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53468), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarmd1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53481), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap backFore {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53496), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap barChart {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53513), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap battery_error16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53530), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap battery16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53561), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bookmark_add {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53580), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bookmarks_list_add {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53605), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bookmarks_list_add1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53642), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap business {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53681), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap calc {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53698), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cancel {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53707), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap clean {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53720), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap clock {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53731), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cloud_16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53742), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap configure {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53759), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connect {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53778), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap control_pause_blue {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53793), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap control_play_blue {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53830), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap database_next_32x32 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53865), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap datapack_128 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53904), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53929), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53942), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete2 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53957), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Deprecated_Firmware_16x16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(53972), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap disconnect {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54023), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap door_opened {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54044), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap download {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54067), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54084), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit_add {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54093), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54110), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap editcopy {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54121), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap editdelete {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54138), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap endturn {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54159), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ethernet_32 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54174), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap exit {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54197), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap exit1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54206), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file_temporary {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54217), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fileclose {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54246), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fileimport {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54265), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fileimport_orange {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54286), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap filenew {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54321), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap filequickprint {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54336), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap filesave {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54365), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap filter {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54382), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap filter1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54395), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap flag {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54410), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap greenled {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54419), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hardware {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54436), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap home {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54453), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap important {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54462), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54481), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap InternetConnection {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54490), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap irkick {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54527), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap jabber_offline {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54540), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap jabber_online {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54569), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap krfb {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54596), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap krfb1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54605), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap laptop_power {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54616), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lineChart {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54641), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54660), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap live_off_16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54669), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap live_on_16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54692), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lock_16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54713), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lock2 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54728), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap locked {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54739), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54752), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap messagebox_warning {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54765), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap messagebox_warning1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54802), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap metal1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54841), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mip_login {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54854), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MIP_Title {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54873), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MIP_Title_sm_bk {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54892), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MIPMessage_type {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54923), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MIPSplash_2_sm_wh {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54954), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modem {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(54989), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap new_window {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55000), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap news_subscribe {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55021), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ok {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55050), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ok1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55055), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap package_utilities {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55062), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap page_search {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55097), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap password {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55120), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap password128 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55137), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap password64 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55160), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap power_error16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55181), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printer {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55208), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProductKey {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55223), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55244), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RDC_32 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55261), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rebuild {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55274), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recur {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55289), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redled {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55300), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap reload_page {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55313), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap remove {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55336), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap requestCancellation {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55349), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap reset16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55388), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap restart_1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55403), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap revertClock {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55422), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotate_cw {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55445), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SC_Logo {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55464), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap search {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55479), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap serialport {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55492), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap serialport_error16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55513), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap server {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55550), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap server_go {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55563), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ServiceManager {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55582), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap signal_1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55611), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SignalStrength_0 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55628), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SignalStrength_1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55661), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SignalStrength_2 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55694), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SignalStrength_3 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55727), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SignalStrength_4 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55760), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SignalStrength_5 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55793), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap smserver {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55826), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap socket {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55843), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stop {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55856), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stop2 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55865), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap streamingReview16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55876), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap switchuser {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55911), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table_refresh {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55932), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table_row_insert {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55959), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Telephone {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(55992), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap telephone_error16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56011), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap terminal {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56046), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap txt {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56063), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap unindent_task {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56070), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap unlock_16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56097), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap update16 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56116), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap usbpendrive_unmount {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56133), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap view_text {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56172), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap view_text1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56191), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap window_delete {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56212), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap windowlist {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56239), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wireless_32 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(56260), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
