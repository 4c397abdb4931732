using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Security.Cryptography;

namespace RT
{
    /// <summary>
    /// Base for a single worker thread: subclasses put their work in DoTask, which runs once on the
    /// thread created here.
    /// </summary>
    public abstract class LThreadWrapperBase
    {
        public readonly Thread Thread;
        private bool _IsCompleted;

        protected abstract void DoTask();

        public LThreadWrapperBase()
        {
            Thread = new Thread(StartTask);
            // A foreground thread keeps the process alive until DoTask returns or the thread is
            // aborted.
            Thread.IsBackground = false;
        }


        public void Start()
        {
            Thread.Start();
        }


        public virtual void Stop()
        {
            // Aborts the thread wherever it is; IsCompleted then stays false because the line
            // after DoTask never runs.
            Thread.Abort();
        }

        public bool IsCompleted
        {
            get
            {
                return _IsCompleted;
            }
        }

        private void StartTask()
        {
            _IsCompleted = false;
            DoTask();
            // Set only when DoTask returns normally; an exception or abort leaves it false.
            _IsCompleted = true;
        }



        /// <summary>
        /// Encrypts and decrypts strings with TripleDES; both directions use the same key and IV,
        /// so text only round-trips through instances built the same way.
        /// </summary>
        public sealed class EDC
        {
            private TripleDESCryptoServiceProvider TripleDes = new TripleDESCryptoServiceProvider();

            public EDC()
            {
                string skey = "ENCRYPTION_KEY_PLACEHOLDER";
                // KeySize is in bits, so dividing by 8 gives the key length in bytes that
                // TruncateHash must return.
                TripleDes.Key = TruncateHash(skey, TripleDes.KeySize / 8);
                TripleDes.IV = TruncateHash("", TripleDes.BlockSize / 8);
            }

            /// <summary>
            /// Returns the SHA-1 of the UTF-16 bytes of key, cut or zero-padded to length bytes;
            /// SHA-1 gives 20 bytes, so a 24-byte request gets 4 zero bytes appended.
            /// </summary>
            private byte[] TruncateHash(string key, int length)
            {
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();

                // Hash the key.
                byte[] keyBytes = System.Text.Encoding.Unicode.GetBytes(key);
                byte[] hash = sha1.ComputeHash(keyBytes);

                // Truncate or pad the hash.
                Array.Resize(ref hash, length);
                return hash;
            }

            public string EncryptData(string plaintext)
            {
                // Convert the plaintext string to a byte array.
                byte[] plaintextBytes = System.Text.Encoding.Unicode.GetBytes(plaintext);

                // Create the stream.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // Create the encoder to write to the stream.
                CryptoStream encStream = new CryptoStream(ms, TripleDes.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);

                // Use the crypto stream to write the byte array to the stream.
                encStream.Write(plaintextBytes, 0, plaintextBytes.Length);
                // Writes the final padded block; without it the last block is missing from ms.
                encStream.FlushFinalBlock();

                // Convert the encrypted stream to a printable string.
                return Convert.ToBase64String(ms.ToArray());
            }

            /// <summary>
            /// Expects Base64 produced by EncryptData; malformed Base64 or a wrong key makes
            /// FromBase64String or FlushFinalBlock throw.
            /// </summary>
            public string DecryptData(string encryptedtext)
            {
                // Convert the encrypted text string to a byte array.
                byte[] encryptedBytes = Convert.FromBase64String(encryptedtext);

                // Create the stream.
                MemoryStream ms = new MemoryStream();
                // Create the decoder to write to the stream.
                CryptoStream decStream = new CryptoStream(ms, TripleDes.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);

                // Use the crypto stream to write the byte array to the stream.
                decStream.Write(encryptedBytes, 0, encryptedBytes.Length);
                decStream.FlushFinalBlock();

                // Convert the decrypted bytes back to a string.
                return System.Text.Encoding.Unicode.GetString(ms.ToArray());
            }
        }
    }
}
