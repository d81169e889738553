using System.Security.Cryptography;

namespace MIPCommon.SharedTypes
{
    /// <summary>
    /// The hash of login passwords: SHA-256. The server checks a login against the hash stored for
    /// the user, so both ends must use this class.
    /// </summary>
    public class PasswordHashAlgorithm : HashAlgorithm
    {
        private readonly SHA256 m_sha = SHA256.Create();

        public PasswordHashAlgorithm()
        {
            HashSizeValue = 256;
        }

        public override void Initialize()
        {
            m_sha.Initialize();
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            m_sha.TransformBlock(array, ibStart, cbSize, null, 0);
        }

        protected override byte[] HashFinal()
        {
            m_sha.TransformFinalBlock(new byte[0], 0, 0);
            return m_sha.Hash;
        }
    }
}
