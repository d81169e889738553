using System.ComponentModel;
using MIPCommon.Utilities;

namespace MIPCommon.RS232
{
    // this is an extraction of System.IO.Ports.StopBits without the local dependency.
    // it also serves as a caching of useful descriptions and a typeConverter

    [TypeConverter(typeof(EnumConverterWithDescriptions))]
    public enum StopBits
    {
        [Description("1")]
        One = 0,

        [Description("2")]
        Two = 2,

        /// <summary>
        /// OnePointFive is 1 while One is 0, so numeric order does not follow the stop-bit count.
        /// </summary>
        [Description("1.5")]
        OnePointFive = 1
    }
}
