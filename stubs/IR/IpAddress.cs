// Stand-in for the maker's IP address type (IR.IpAddress), which the first commit lacks. The generated
// device-protocol types fill every public property by reflection, so it has a parameterless constructor
// and settable properties only.
namespace IR
{
    public class IpAddress
    {
        /// <summary>Dotted text, such as "192.0.2.1".</summary>
        public string Address { get; set; }

        public static explicit operator IpAddress(string address)
        {
            return new IpAddress { Address = System.Net.IPAddress.Parse(address).ToString() };
        }

        public override string ToString()
        {
            return Address;
        }
    }
}
