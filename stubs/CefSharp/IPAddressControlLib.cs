// Stand-in for IPAddressControlLib (an IP address entry control library): 006's MainForm.cs and SkyPanelController.cs
// only have `using IPAddressControlLib;` and use nothing from it. An empty namespace leaves no trace in the assembly,
// so the using would not resolve; one internal type is enough to make the namespace exist.
namespace IPAddressControlLib
{
    internal static class NamespaceMarker { }
}
