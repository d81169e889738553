/*
 * Holds the persisted SSH settings an AS agent uses to reach a proxy server, keeping the password
 * only in encrypted form and offering a preview of the resulting SSH command line. The public
 * Password property encrypts on set and decrypts on get through the private helpers. Only the hex
 * text in EncryptedPassword is mapped and stored. SSHCommandPreview either returns the custom
 * command as stored or formats one from the host, port, binding, user and key-checking fields, so
 * changing any of those changes the preview on the next read.
 */
using System;
using NHibernate.Mapping.Attributes;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using MIPCommon.Comms.ASAgent;

namespace MIPCommon.Domain
{
    [Serializable]
    [Class(Table = "ASAgentSshCommandParameters")]
    public class ASAgentSshCommandParameters : BaseDBObject
    {
        #region constructors
        /// <summary>
        /// Fills defaults so a new record is usable: local host on SSH port 22, a five-minute
        /// session close, no strict host key checking, the built-in command and sshpass not
        /// disabled. EncryptString returns null for empty input, so EncryptedPassword starts out
        /// null.
        /// </summary>
        public ASAgentSshCommandParameters()
        {

            this.Host = "127.0.0.1";
            this.Hostport = 22;
            this.SessionCloseAfterMinutes = 5;
            this.StrictHostKeyChecking = false;
            this.ForceNewSession = false;
            this.EncryptedPassword = EncryptString("");
            this.UseCustomCommand = false;
            this.CustomSshCommand = string.Empty;
            this.DoNotUseSshPass = false;

        }

        #endregion

        #region Encryption stuffs
        /// <summary>
        /// Key material for both helpers; Guid.ToByteArray yields 16 bytes, so the Rijndael
        /// transforms run with a 128-bit key.
        /// </summary>
        private static readonly Guid Passphrase = new Guid("00000000-0000-0000-0000-000000000000");

        /// <summary>
        /// Encrypts the UTF-8 bytes with Rijndael under the key above and the same fixed IV on
        /// every call, then renders the ciphertext as dash-separated hex through
        /// BitConverter.ToString; for example bytes 0x0A, 0xFF become "0A-FF". Null or empty input
        /// returns null instead of ciphertext.
        /// </summary>
        private static string EncryptString(string stringToEncrypt)
        {
            if (string.IsNullOrEmpty(stringToEncrypt)) return null;
            // encrypt a UTF8-encoded string
            ICryptoTransform encryptor = Rijndael.Create().CreateEncryptor(Passphrase.ToByteArray(), new Byte[16]);
            byte[] input = Encoding.UTF8.GetBytes(stringToEncrypt);
            return BitConverter.ToString(encryptor.TransformFinalBlock(input, 0, input.Length));
        }

        /// <summary>
        /// Reverses EncryptString: ParseBytes turns the hex text back into ciphertext, and the
        /// decryptor uses the same key and IV. Null or empty input returns null, and text that is
        /// not dash-separated hex makes ParseBytes throw.
        /// </summary>
        private static string DecryptString(string encryptedString)
        {
            if (string.IsNullOrEmpty(encryptedString)) return null;
            // decrypt a UTF8-encoded string
            byte[] data = ParseBytes(encryptedString);
            byte[] plainByte = Rijndael.Create().CreateDecryptor(Passphrase.ToByteArray(), new Byte[16]).TransformFinalBlock(data, 0, data.Length);
            return Encoding.UTF8.GetString(plainByte);
        }

        #endregion

        #region Public properties
        [Property]
        [Browsable(false)]
        public virtual Guid ASAgentID { get; set; }

        /// <summary>
        /// Not mapped itself: each get decrypts EncryptedPassword and each set replaces it, so only
        /// the encrypted form reaches the database, and a null or empty value sets it to null.
        /// </summary>
        [DisplayName("Password")]
        [Category("Authentication")]
        [Description("The password for logging in the proxy server")]
        [PasswordPropertyText(true)]
        public virtual string Password
        {
            get
            {
                return DecryptString(this.EncryptedPassword);
            }
            set
            {
                this.EncryptedPassword = EncryptString(value);
            }
        }

        [DisplayName(" Username")]
        [Property]
        [Category("Authentication")]
        [Description("The user name to the proxy server")]
        public virtual string Username { get; set; }
        [Property]
        [DisplayName(" Disable SSH Pass")]
        [Category("Authentication")]
        [Description("Disable this only when non-ssh custom command is used")]
        public virtual bool DoNotUseSshPass { get; set; }

        [Property]
        [Category("SSH Parameters")]
        [Description("Force AS Agent to start a new SSH session without closing the pre-existing SSH session")]
        public virtual bool ForceNewSession { get; set; }

        /// <summary>
        /// Hidden from the property grid but persisted; write it only through Password or with text
        /// produced by EncryptString, because the Password getter parses it as dash-separated hex.
        /// </summary>
        [Browsable(false)]
        [Property]
        public virtual string EncryptedPassword { get; set; }

        [Category("SSH Parameters")]
        [Description("the StrictHostKeyChecking option for SSH connection. Set to yes if you want to manually verify the RSA host key")]
        [Property]
        public virtual bool StrictHostKeyChecking { get; set; }
        [Property]
        [Category("SSH Parameters")]
        [Description("Binding address for SSH. Leave this field empty if not needed")]
        public virtual string BindingAddress { get; set; }
        [Property]
        [Category("SSH Parameters")]
        [Description("The SSL connection of this black box is now forwarding on this port of the proxy")]
        public virtual int Port { get; set; }
        [Category("SSH Parameters")]
        [Description("The hostname or IP address for the proxy to set up port forwarding")]
        [Property]
        public virtual string Host { get; set; }

        [Property]
        [Description("The SSH listening port number on the proxy server.")]
        [Category("SSH Parameters")]
        public virtual int Hostport { get; set; }

        [Property]
        [Category("SSH Parameters")]
        [Description("the hostname or IP address of the proxy server")]
        public virtual string ServerHostname { get; set; }

        [Category("SSH Parameters")]
        [Property]
        [Description("The SSH session is going to shutdown after X minutes")]
        public virtual int SessionCloseAfterMinutes { get; set; }

        [Property]
        [Description("Use the custom command instead")]
        public virtual bool UseCustomCommand { get; set; }

        [Description("Send this command instead")]
        [Property]
        public virtual string CustomSshCommand { get; set; }

        [Description("Preview command")]
        public virtual string SSHCommandPreview
        {
            get
            {
                // With UseCustomCommand off, the preview is formatted from the fields; a blank
                // binding address or username adds nothing, otherwise the value is followed by its
                // separator.
                if (!this.UseCustomCommand)
                {
                    return string.Format("SSH_COMMAND_FORMAT", new object[]
                    {
                        this.StrictHostKeyChecking ? "STRICT_HOST_KEY_CHECKING_ON" : "STRICT_HOST_KEY_CHECKING_OFF",
                        string.IsNullOrWhiteSpace(this.BindingAddress) ? "" : this.BindingAddress + "BINDING_ADDRESS_SEPARATOR",
                        this.Port,
                        this.Host,
                        this.Hostport,
                        string.IsNullOrWhiteSpace(this.Username) ? "" : this.Username + "USERNAME_SEPARATOR",
                        this.ServerHostname
                    });
                }
                // Custom mode returns the stored command unchanged, even when it is empty.
                return this.CustomSshCommand;
            }
        }

        #endregion


        #region helper methods

        /// <summary>
        /// Inverse of BitConverter.ToString: splits on '-' and parses each piece as base 16, so
        /// "0A-FF" gives {0x0A, 0xFF}; a piece that is not valid hex makes Convert.ToByte throw.
        /// </summary>
        private static byte[] ParseBytes(string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException("s");
            }
            string[] strArray = s.Split('-');
            byte[] buffer = new byte[strArray.Length];
            for (int i = 0; i < strArray.Length; i++)
            {
                buffer[i] = Convert.ToByte(strArray[i], 16);
            }
            return buffer;
        }

        #endregion
    }
}
