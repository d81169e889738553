/*
 * Task values passed to IStuStateManager.SendStartReview; None is 0, and the rest are numbered
 * from 1 in declaration order.
 */
namespace MIPCommon.STUMessages.T4000
{
    public enum ReviewTask
    {
        None = 0,

        Wdog,
        Debug,
        Background,

        Event,
        Fware_Update,
        Ethernet,
        Tcpip,

        Gsm,
        Panel,
        Dtmf,

        Vuart,
        Multipath,
        Skytunnel,

        Dac,
        Softmodem,
        Updown,
        Router,
        Cloud,

        Review,
        Main,
        RestApi
    }
}
