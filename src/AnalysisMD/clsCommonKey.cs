/*
 * Provides symmetric encryption of strings and files using two schemes that do not interoperate.
 * The first serves EncryptString/DecryptString and EncryptFile/DecryptFile: RijndaelManaged, with
 * key and IV both derived from the password by Rfc2898DeriveBytes with a fixed salt. The second
 * serves EncryptFileAes/DecryptFileAes: AES-128-CBC, with the key cut directly from the password
 * bytes and a random IV stored as the first 16 bytes of the output. Each file method resets
 * m_count and adds to it after every 1024-byte chunk. Each also checks m_isCancel after every
 * chunk and clears it when it stops.
 */
namespace AnalysisMD
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    public class clsCommonKey
    {
        /// <summary>
        /// Bytes handled so far by the running or last file operation; only the four file methods
        /// touch it, never the string methods.
        /// </summary>
        private long m_count = 0;
        /// <summary>
        /// When set through Cancel, the next file loop to test it stops after its current chunk and
        /// clears it. A request made while no loop runs stays pending and stops the next file
        /// operation after its first chunk.
        /// </summary>
        private bool m_isCancel = false;
        public long Count
        {
            get
            {
                return m_count;
            }
        }

        public bool Cancel
        {
            get
            {
                return m_isCancel;
            }
            set
            {
                m_isCancel = value;
            }
        }

        /// <summary>
        /// RijndaelManagedで文字列を暗号化する
        /// </summary>
        /// <param name="sourceString">暗号化する文字列</param>
        /// <param name="password">暗号化に使用するパスワード</param>
        /// <returns>暗号化された文字列</returns>
        public string EncryptString(string sourceString, string password)
        {
            RijndaelManaged rijndael;
            clsDebugLog clcLog;
            try
            {
                //RijndaelManagedオブジェクトを作成
                rijndael = new RijndaelManaged();

                //パスワードから共有キーと初期化ベクタを作成
                byte[] key;
                byte[] iv;
                // RijndaelManaged defaults to a 256-bit key and a 128-bit block, so this derives
                // 32 key bytes and 16 IV bytes. With the salt fixed, the same password and text
                // always yield the same Base64 output.
                GenerateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
                rijndael.Key = key;
                rijndael.IV = iv;

                //文字列をバイト型配列に変換
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);

                //対称暗号化オブジェクトの作成
                ICryptoTransform encryptor = rijndael.CreateEncryptor();
                //バイト型配列を暗号化
                byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
                //閉じる
                encryptor.Dispose();

                //バイト型配列を文字列に変換して返す
                return System.Convert.ToBase64String(encBytes);
            }
            catch (Exception e)
            {
                // Success always yields at least 24 characters, so an empty return from this
                // method means the exception was logged and the encryption failed.
                clcLog = new clsDebugLog();
                clcLog.DebugLog(e);
                return string.Empty;
            }
        }

        /// <summary>
        /// RijndaelManagedで暗号化された文字列を復号化する
        /// </summary>
        /// <param name="sourceString">暗号化された文字列</param>
        /// <param name="password">暗号化に使用したパスワード</param>
        /// <returns>復号化された文字列</returns>
        public string DecryptString(string sourceString, string password)
        {
            try
            {
                //RijndaelManagedオブジェクトを作成
                RijndaelManaged rijndael = new RijndaelManaged();

                //パスワードから共有キーと初期化ベクタを作成
                byte[] key;
                byte[] iv;
                GenerateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
                rijndael.Key = key;
                rijndael.IV = iv;

                //文字列をバイト型配列に戻す
                byte[] strBytes = System.Convert.FromBase64String(sourceString);

                //対称暗号化オブジェクトの作成
                ICryptoTransform decryptor = rijndael.CreateDecryptor();
                //バイト型配列を復号化
                //複号化に失敗すると例外CryptographicExceptionが発生
                byte[] decBytes = new byte[0];
                // An empty input string decodes to zero bytes and returns empty without
                // decrypting.
                if(strBytes.Length > 0)
                {
                    // A wrong password or altered ciphertext generally fails the PKCS7 padding
                    // check here with a CryptographicException.
                    decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
                }
                else
                {
                    return string.Empty;
                }
                //閉じる
                decryptor.Dispose();

                //バイト型配列を文字列に戻して返す
                return System.Text.Encoding.UTF8.GetString(decBytes);
            }
            catch (Exception)
            {
                // Unlike EncryptString, failures are not logged. An empty return can mean empty
                // input, an empty plaintext, bad Base64 or a failed decryption, and callers cannot
                // tell these apart.
                return string.Empty;
            }
        }

        /// <summary>
        /// 文字列(password)から共有キーと初期化ベクタを作成する
        /// </summary>
        /// <param name="password">基になる文字列</param>
        /// <param name="keySize">共有キーのサイズ（ビット）</param>
        /// <param name="key">作成された共有キー</param>
        /// <param name="blockSize">初期化ベクタのサイズ（ビット）</param>
        /// <param name="iv">作成された初期化ベクタ</param>
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            //パスワードから共有キーと初期化ベクタを作成する
            //saltを決める
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("saltは必ず8バイト以上");
            //Rfc2898DeriveBytesオブジェクトを作成する
            System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes =
                new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);
            //反復処理回数を指定する デフォルトで1000回なので指定しなくてもよい
            deriveBytes.IterationCount = 1000;

            //共有キーと初期化ベクタを生成する
            key = deriveBytes.GetBytes(keySize / 8);
            // The IV is read from the same derived stream directly after the key, so it starts at
            // byte keySize/8. Swapping these two calls, or changing the salt or iteration count,
            // changes both values and leaves data encrypted earlier undecryptable.
            iv = deriveBytes.GetBytes(blockSize / 8);
        }

        /// <summary>
        /// Returns true when the loop finishes or is cancelled, and false if reading or encrypting
        /// throws. If sourceFile cannot be opened, the exception propagates to the caller instead.
        /// </summary>
        public bool EncryptFile(string sourceFile, string destFile, string password)
        {
            RijndaelManaged rijndael = new RijndaelManaged();

            //パスワードから共有キーと初期化ベクタを作成
            byte[] key;
            byte[] iv;
            GenerateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            key = rijndael.Key;
            iv = rijndael.IV;
            // destFile is created or truncated here, before sourceFile is opened. If the open
            // below fails, an empty destFile is left behind.
            FileStream writer = new FileStream(destFile, FileMode.Create, FileAccess.Write);

            //ファイルから読み込み、暗号化して書き込むためのCryptoStream
            ICryptoTransform encTransform = rijndael.CreateEncryptor();
            CryptoStream encStream = new CryptoStream(writer, encTransform, CryptoStreamMode.Write);

            FileStream reader;
            try
            {
                reader = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
            }
            catch
            {
                encTransform.Dispose();
                writer.Close();
                // Releases the transform and the destination stream, then rethrows the open
                // failure unchanged.
                throw;
            }

            byte[] buff = new byte[1024];

            try
            {
                //ファイルを暗号化する
                m_count = 0;
                int readSize;
                while ((readSize = reader.Read(buff, 0, buff.Length)) > 0)
                {
                    encStream.Write(buff, 0, readSize);
                    // Counts plaintext bytes read from sourceFile, not ciphertext written.
                    m_count += readSize;
                    if (m_isCancel == true)
                    {
                        // After a cancel, the finally still closes encStream, which writes a
                        // correctly padded final block. destFile then holds a complete encryption
                        // of only the chunks read so far, and the method returns true.
                        m_isCancel = false;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // The finally below runs before false is returned, so every stream is still
                // closed.
                return false;
            }
            finally
            {
                //閉じる
                reader.Close();
                // encStream must close before writer so its final padded block reaches the file.
                encStream.Close();
                encTransform.Dispose();
                writer.Close();
            }

            return true;
        }

        public bool DecryptFile(string sourceFile, string destFile, string password)
        {
            RijndaelManaged rijndael = new RijndaelManaged();

            //パスワードから共有キーと初期化ベクタを作成
            byte[] key;
            byte[] iv;
            GenerateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            // Unlike EncryptFile, the source is opened outside any try, so a missing sourceFile
            // throws before destFile is touched.
            FileStream reader = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
            ICryptoTransform decTransform = rijndael.CreateDecryptor();
            // In read mode the CryptoStream pulls ciphertext from reader and returns plaintext, so
            // m_count ends up counting decrypted bytes. That is 1 to 16 bytes fewer than the
            // source size on a full run.
            CryptoStream decStream = new CryptoStream(reader, decTransform, CryptoStreamMode.Read);

            FileStream writer;
            try
            {
                writer = new FileStream(destFile, FileMode.Create, FileAccess.Write);
            }
            catch
            {
                reader.Close();
                decTransform.Dispose();
                throw;
            }

            byte[] buff = new byte[1024];

            try
            {
                //ファイルを復号化する
                m_count = 0;
                int readSize;
                // The padding check happens only when the last block is read. A wrong password
                // therefore generally throws late, after earlier chunks have already been written
                // to destFile.
                while ((readSize = decStream.Read(buff, 0, buff.Length)) > 0)
                {
                    writer.Write(buff, 0, readSize);
                    m_count += readSize;
                    if (m_isCancel == true)
                    {
                        m_isCancel = false;
                        break;
                    }
                }

                // Reached on normal completion and on cancel only; after an exception, the finally
                // closes reader directly.
                decStream.Close();
            }
            catch (Exception)
            {
                // destFile keeps whatever plaintext was written before the failure.
                return false;
            }
            finally
            {
                //閉じる
                reader.Close();
                writer.Close();
                writer.Dispose();
                decTransform.Dispose();
            }

            return true;
        }

        public void EncryptFileAes(string filepath, string outfilepath, string password)
        {
            AesCryptoServiceProvider csp = new AesCryptoServiceProvider();
            csp.BlockSize = 128;
            csp.KeySize = 128;
            csp.Mode = CipherMode.CBC;
            csp.Padding = PaddingMode.PKCS7;
            // A fresh random IV is generated on each call, so encrypting the same file twice
            // produces different output.
            csp.GenerateIV();
            byte[] iv = csp.IV;
            byte[] secret = UTF8Encoding.UTF8.GetBytes(password);
            byte[] key = new byte[16];
            // The key is the first 16 UTF-8 bytes of the password, zero-filled when shorter. For
            // example, "abc" gives 61 62 63 followed by 13 zero bytes. Any bytes past the 16th are
            // ignored, so passwords that share their first 16 bytes yield the same key.
            for (int i = 0; i < 16; i++)
            {
                if (i < secret.Length)
                {
                    key[i] = secret[i];
                }
                else
                {
                    key[i] = 0;
                }
            }
            csp.Key = key;

            ICryptoTransform ct = csp.CreateEncryptor();
            //Create objects for reading from and writing to files.
            FileStream oFsOut = new FileStream(outfilepath, FileMode.Create, FileAccess.Write);
            // The IV is written unencrypted at the head of the file; DecryptFileAes reads it back
            // from the same 16 bytes.
            oFsOut.Write(iv, 0, 16);
            CryptoStream oOut = new CryptoStream(oFsOut, ct, CryptoStreamMode.Write);
            FileStream oFsIn = null;
            try
            {
                oFsIn = new FileStream(filepath, FileMode.Open, FileAccess.Read);

                //Read from the input file , then encrypt and write to the output file.
                byte[] data = new byte[1024];
                // Counts plaintext bytes read. This method has no catch, so any I/O or crypto
                // exception reaches the caller after the finally closes the files.
                m_count = 0;
                int readSize;
                while ((readSize = oFsIn.Read(data, 0, data.Length)) > 0)
                {
                    oOut.Write(data, 0, readSize);
                    m_count += readSize;
                    if (m_isCancel == true)
                    {
                        m_isCancel = false;
                        break;
                    }
                }

                oFsIn.Close();
                // Closing oOut writes the final PKCS7 block and also closes oFsOut. If the loop
                // throws, this step is skipped and only the finally runs.
                oOut.Close();
            }
            finally
            {
                if (oFsIn != null)
                {
                    oFsIn.Close();
                }
                ct.Dispose();
                oFsOut.Close();
            }
        }
        public void DecryptFileAes(string filepath, string outfilepath, string password)
        {
            //Create CryptoServiceProvider.
            AesCryptoServiceProvider csp = new AesCryptoServiceProvider();
            csp.BlockSize = 128;
            csp.KeySize = 128;
            csp.Mode = CipherMode.CBC;
            csp.Padding = PaddingMode.PKCS7;

            byte[] secret = UTF8Encoding.UTF8.GetBytes(password);
            byte[] key = new byte[16];
            byte[] iv = new byte[16];

            // Same key rule as EncryptFileAes; both methods must build the key identically for
            // decryption to succeed.
            for (int i = 0; i < 16; i++)
            {
                if (i < secret.Length)
                {
                    key[i] = secret[i];
                }
                else
                {
                    key[i] = 0;
                }
            }
            csp.Key = key;

            FileStream oFsIn = new FileStream(filepath, FileMode.Open, FileAccess.Read);
            // Reads the IV that EncryptFileAes wrote as the first 16 bytes; the loop below then
            // starts at the ciphertext.
            oFsIn.Read(iv, 0, 16);
            csp.IV = iv;

            ICryptoTransform ct = csp.CreateDecryptor();

            FileStream oFsOut = new FileStream(outfilepath, FileMode.Create, FileAccess.Write);
            CryptoStream oOut = new CryptoStream(oFsOut, ct, CryptoStreamMode.Write);
            try
            {
                byte[] data = new byte[1024];
                m_count = 0;
                int readSize;
                while ((readSize = oFsIn.Read(data, 0, data.Length)) > 0)
                {
                    oOut.Write(data, 0, readSize);
                    // Counts ciphertext bytes read after the IV, so a full run ends at the file
                    // length minus 16.
                    m_count += readSize;
                    if (m_isCancel == true)
                    {
                        m_isCancel = false;
                        break;
                    }
                }
                oFsIn.Close();
                // Closing oOut decrypts the last block and strips its padding. A wrong password
                // generally throws CryptographicException here, and that exception propagates
                // after the finally closes the files.
                oOut.Close();
            }
            finally
            {
                oFsIn.Close();
                ct.Dispose();
                oFsOut.Close();
            }
        }
    }
}
