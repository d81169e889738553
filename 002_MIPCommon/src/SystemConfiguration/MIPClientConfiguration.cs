/*
 * Holds the client settings (the command endpoint URL and its two disable switches, the named
 * connections and the modem up/down settings) and reads or writes them as XML through
 * MinimalXMLSerializer. Defaults come from the constructor and the property initializers, and
 * values read from XML replace them.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MIPCommon.SystemConfiguration
{
    [Serializable]
    public class MIPClientConfiguration
    {
        #region C'tors
        /// <summary>
        /// XmlSerializer builds instances through this parameterless constructor before filling
        /// properties, so XML without a ModemUpdownConfig element keeps the CreateDefaultConfig
        /// value.
        /// </summary>
        public MIPClientConfiguration(  )
        {
            ModemUpdownConfig = ModemUpdownConfig.CreateDefaultConfig();
        }
        #endregion

        #region Properties
        public static readonly string DEFAULT_CLIENT_CONFIG_FILENAME = "ClientConfig.xml";

        public string SkyCommandUrl { get; set; } = "http://localhost:8080";

        public bool DisableSkyCommand { get; set; }

        public bool DisableSkyCommandOnLoginWindow { get; set; }

        private List<NamedConnectionSpec> m_clientConnections = new List<NamedConnectionSpec>();
        public List<NamedConnectionSpec> ClientConnections 
        { 
            get { return m_clientConnections; }
            set { m_clientConnections = value; } 
        }

        public ModemUpdownConfig ModemUpdownConfig { get; set; }

        #endregion

        public static MIPClientConfiguration LoadFromStream(Stream stream)
        {
            return MinimalXMLSerializer.LoadFromStream<MIPClientConfiguration>(stream);
        }


        /// <summary>
        /// FileMode.Open throws when the file is missing, and no default object is returned in that
        /// case.
        /// </summary>
        public static MIPClientConfiguration LoadFromFile(string strFileName)
        {
            return MinimalXMLSerializer.LoadFromFile<MIPClientConfiguration>(strFileName);
        }

        public static void SaveToFile(MIPClientConfiguration config, string strFileName)
        {
            MinimalXMLSerializer.SaveToFile(config, strFileName);
        }

    }

}
