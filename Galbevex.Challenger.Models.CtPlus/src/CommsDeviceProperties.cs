/*
 * Maps one communications hardware record from a device configuration export onto typed
 * properties: unit identifiers, interface and serial options, Ethernet, Wi-Fi and two SIM setups,
 * DNS servers, and deleted/enabled flags. Each property takes its value from the JSON key named in
 * its attribute, and keys that are absent leave the property at its default.
 */
using System;
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class CommsDeviceProperties
    {
        /// <summary>
        /// Unit identifiers are read as long, so an id beyond the int range still deserializes.
        /// </summary>
        [JsonProperty("commhwunit")]
        public long CommHwUnit { get; set; }

        [JsonProperty("chunit")]
        public long ChUnit { get; set; }

        [JsonProperty("commhwdesc")]
        public string Description { get; set; }

        [JsonProperty("location")]
        public short Location { get; set; }

        [JsonProperty("interfacetype")]
        public short InterfaceType { get; set; }

        [JsonProperty("modemflags")]
        public short ModemFlags { get; set; }

        [JsonProperty("serialportrate")]
        public short SerialPortRate { get; set; }

        [JsonProperty("serialoption")]
        public short SerialOption { get; set; }

        [JsonProperty("usbflags")]
        public short UsbFlags { get; set; }

        [JsonProperty("ethernetflags")]
        public short EthernetFlags { get; set; }

        /// <summary>
        /// Addresses and masks stay plain strings; nothing here parses or checks their format.
        /// </summary>
        [JsonProperty("ipaddress")]
        public string IpAddress { get; set; }

        [JsonProperty("gatewayip")]
        public string GatewayIp { get; set; }

        [JsonProperty("netmask")]
        public string Netmask { get; set; }

        [JsonProperty("netbios")]
        public string NetBios { get; set; }

        [JsonProperty("wififlags")]
        public short WifiFlags { get; set; }

        [JsonProperty("wifiipaddress")]
        public string WifiIpAddress { get; set; }

        [JsonProperty("wifigatewayip")]
        public string WifiGatewayIp { get; set; }

        [JsonProperty("wifinetmask")]
        public string WifiNetmask { get; set; }

        [JsonProperty("wifissid")]
        public string WifiSsid { get; set; }

        [JsonProperty("wifipassphrase")]
        public string WifiPassphrase { get; set; }

        [JsonProperty("wifisecuritytype")]
        public int WifiSecurityType { get; set; }

        [JsonProperty("sim1pin")]
        public string Sim1Pin { get; set; }

        [JsonProperty("sim1apn")]
        public string Sim1Apn { get; set; }

        [JsonProperty("sim1username")]
        public string Sim1Username { get; set; }

        [JsonProperty("sim1password")]
        public string Sim1Password { get; set; }

        /// <summary>
        /// Nullable so a null or missing authentication value becomes null, where Newtonsoft would
        /// fail to convert a JSON null into a non-nullable short.
        /// </summary>
        [JsonProperty("sim1authentication")]
        public short? Sim1Authentication { get; set; }

        [JsonProperty("sim2pin")]
        public string Sim2Pin { get; set; }

        [JsonProperty("sim2apn")]
        public string Sim2Apn { get; set; }

        [JsonProperty("sim2username")]
        public string Sim2Username { get; set; }

        [JsonProperty("sim2password")]
        public string Sim2Password { get; set; }

        [JsonProperty("sim2authentication")]
        public short? Sim2Authentication { get; set; }

        [JsonProperty("dns1address")]
        public string Dns1Address { get; set; }

        [JsonProperty("dns2address")]
        public string Dns2Address { get; set; }

        /// <summary>
        /// A nullable bool separates a missing flag (null) from an explicit false.
        /// </summary>
        [JsonProperty("deleted")]
        public Boolean? Deleted { get; set; }

        [JsonProperty("commhwenabled")]
        public Boolean? CommHwEnabled { get; set; }
    }
}
