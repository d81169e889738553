namespace MIPCommon.RS232
{
    // this is an extraction of System.IO.Ports.Parity without the local dependency.

    public enum Parity
    {
        /// <summary>
        /// These numbers match System.IO.Ports.Parity, so a cast converts between the two.
        /// </summary>
        None = 0,
        Odd = 1,
        Even = 2,
        Mark = 3,
        Space = 4,
    }
}
