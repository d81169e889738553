namespace MIPCommon.RS232
{
    // this is an extraction of System.IO.Ports.Handshake without the local dependency.

    public enum Handshake
    {
        /// <summary>
        /// Values are explicit, so reordering members does not change them.
        /// </summary>
        None = 0,
        XonXoff = 1,
        CtsRts = 2,
        DsrDtr = 3,
    }
}
