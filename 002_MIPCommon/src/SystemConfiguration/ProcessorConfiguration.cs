/*
 * Holds the editable settings of a processor: identity, listener port, client code prefix, extra
 * receiver connections, free-text labels and SkyCommand credentials, with Category attributes
 * grouping them in a property grid. The SkyCommand password is serialized only as Base64 cipher
 * text in SkyCommandEncryptedPassword. SkyCommandPassword encrypts on set and decrypts on get
 * through the private Encrypt and Decrypt helpers, which share one fixed key. Duplicate
 * deep-clones the object and gives the copy a new ID, and CreateDefaultConfig builds a minimal
 * instance from a name and a port.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using MIPCommon.Binding;

namespace MIPCommon.SystemConfiguration
{
    [Serializable]
    public class ProcessorConfiguration : BaseNodeConfiguration, ICloneable
    {
        [CloneByValue]
        private List<CompositeConnectionSpec> m_receiverConnections = new List<CompositeConnectionSpec>();

        public ProcessorConfiguration() {}

        /// <summary>
        /// Its 16 bytes from ToByteArray are the cipher key in both Encrypt and Decrypt, so
        /// changing it means previously stored passwords no longer decrypt to their original text.
        /// </summary>
        private static readonly Guid s_passwordKey = new Guid("6a8c1b7a-d7f1-40d4-9202-bb7d15d168e6");

        [Browsable(false)]
        [XmlIgnore]
        public MIPConfiguration MIPConfig { get; set; }


        [Category("Basic")]
        public override Guid ID
        {
            get => base.ID;
            set => base.ID = value;
        }

        [Category("Basic")]
        public bool IsHostedService { get; set; }

        [Category("Basic")]
        public byte ClientCodePrefix { get; set; }

        [Category("Basic")]
        public string ClientCodePrefixHex
        {
            // Formats the byte as two uppercase hex digits, so 10 gives "0A"; the setter parses
            // base 16, so "0A" gives 10, while "100" overflows a byte and "G1" is not hex, and
            // both of those throw.
            get => $"{ClientCodePrefix:X2}";
            set => ClientCodePrefix = Convert.ToByte(value, 16);
        }

        [Category("Backup")]
        public bool AutoRestoreOnStartup { get; set; }

        [Category("Conneciton Config")]
        public int ListenerPort { get; set; }

        [Category("Connection Config")]
        public List<CompositeConnectionSpec> AdditionalReceiverConnections {
            get => m_receiverConnections;
            set => m_receiverConnections = value;
        }

        [Category("Misc")]
        [DisplayName("Disable End-to-End Ack")]
        [Description("When enabled it should disable the end-to-end ack feature, this is for customers who wish to have the processor ack all alarms from T4000's even if the asagents are offline.")]
        public bool DisableEndToEndAck { get; set; }

        // Case 4850 - Adding ability for users to label processors with custom field.

        [Category("Custom Fields")]
        public string Var0 { get; set; }

        [Category("Custom Fields")]
        public string Var1 { get; set; }

        [Category("Custom Fields")]
        public string Var2 { get; set; }

        [Category("Custom Fields")]
        public string Var3 { get; set; }

        [Category("Custom Fields")]
        public string Var4 { get; set; }

        [Category("Custom Fields")]
        public string Var5 { get; set; }

        [Category("Custom Fields")]
        public string Var6 { get; set; }

        [Category("Custom Fields")]
        public string Var7 { get; set; }

        [Category("Custom Fields")]
        public string Var8 { get; set; }

        [Category("Custom Fields")]
        public string Var9 { get; set; }

        [Category("Skycommand Credentials")]
        public string SkyCommandUserName { get; set; }

        /// <summary>
        /// The only serialized form of the password; it is hidden from the grid so that users edit
        /// SkyCommandPassword instead.
        /// </summary>
        [Category("Skycommand Credentials")]
        [Browsable(false)]
        public string SkyCommandEncryptedPassword { get; set; }

        [PasswordPropertyText(true)]
        [XmlIgnore]
        [Category("Skycommand Credentials")]
        public string SkyCommandPassword
        {
            get
            {
                // When nothing is stored, the getter returns null rather than an empty string.
                if (!string.IsNullOrEmpty(SkyCommandEncryptedPassword))
                {
                    return Decrypt(SkyCommandEncryptedPassword);
                }
                return null;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    SkyCommandEncryptedPassword = null;
                }

                // Encrypt returns null for null or empty input, so clearing the password leaves
                // the stored value null.
                SkyCommandEncryptedPassword = Encrypt(value);
            }
        }

        private static string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return null;
            }

            var bytes = Encoding.UTF8.GetBytes(plainText);
            // Rijndael with its default 128-bit block, CBC mode and PKCS7 padding; the key length
            // follows the 16-byte Guid, and Decrypt builds the same key and IV, so the two calls
            // round-trip.
            using (Rijndael provider = Rijndael.Create())
            using (ICryptoTransform encryptTransform = provider.CreateEncryptor(s_passwordKey.ToByteArray(), new byte[16]))
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                return Convert.ToBase64String(encryptTransform.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        private static string Decrypt(string strCipherText)
        {
            if (string.IsNullOrEmpty(strCipherText))
            {
                return null;
            }
            byte[] cipherBytes;

            try
            {
                // A value that is not valid Base64 is returned unchanged, so plain text placed
                // directly in the stored field still reads back as the password.
                cipherBytes = Convert.FromBase64String(strCipherText);
            }
            catch (Exception)
            {
                return strCipherText;
            }
            
            using (Rijndael provider = Rijndael.Create())
            using(ICryptoTransform decryptTransform = provider.CreateDecryptor(s_passwordKey.ToByteArray(), new byte[16]))
            {
                var bytes = decryptTransform.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
                return Encoding.UTF8.GetString(bytes);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public override object oID { get; set;}
        
        public object Clone() => this.DeepClone();

        public override ENodeType NodeType => ENodeType.ProccessorConfig;
        public override BaseNodeConfiguration Duplicate()
        {
            // The copy produced by DeepClone gets a fresh Guid so it does not share an ID with the
            // original; Name is not changed here.
            var node = Clone() as ProcessorConfiguration;
            node.ID = Guid.NewGuid();
            return node;
        }

        public static ProcessorConfiguration CreateDefaultConfig(string nodeName, int listenerPort)
        {
            // All other settings keep their defaults, for example an empty receiver connection
            // list, a prefix of 0 and null credentials.
            return new ProcessorConfiguration
            {
                Name = nodeName,
                ListenerPort = listenerPort
            };
        }
    }
}
