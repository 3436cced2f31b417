/*
 * Encrypts text with the embedded RSA public key and decrypts it with the private key field. Input
 * longer than one RSA block is split into chunks, and the per-chunk results are concatenated. Each
 * call imports the key XML into a fresh provider. The encrypted form is Base64 of the joined
 * ciphertext blocks, which RsaDecrypt splits back into key-sized blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CashierNew.application.app.utils
{
    public class RSAHelper
    {
        
        private static string publicKey = @"<RSAKeyValue><Modulus>w8csAWQ/zaL3L2txVMJ1q+Ce7TpcpGMihGkXWAn2lXpScTKNJME1S3cTAc5nXHE2nvY/7eGatCEHsokiYFMBHer4evScLmgLclJoYr3EngDYiLjFje8gEx0ZFeekToEq5HGsn7gcC/ThXldKfrjhgvL7F8sTaxY4m7pd1MfabBM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        //这里因为是给客户端加密的，所以不需要私钥
        private static string privateKey = @"";

        /// <summary>
        /// RSA 加密（普通）
        /// 强烈建议采用RSA的CryptoServiceProvider类采用OAEP加密填充方式增强RSA加密的安全性，allowOAEPPadding=true
        /// 当需要对明文使用非对称算法加密但又无法分块加密时，请使用RSA-OAEP算法。
        /// </summary>
        /// <param name="rawInput"></param>
        /// <returns></returns>
        public static string RsaEncrypt(string rawInput)
        {
            if (string.IsNullOrEmpty(rawInput))
            {
                return string.Empty;
            }

            // Any exception inside the try, such as a malformed key or an encryption error, is
            // swallowed and returns an empty string, so callers cannot tell a failure from empty
            // input.
            try
            {
                // The 2048 passed here is replaced by the size of the key that FromXmlString
                // imports, so KeySize, and with it the chunk size, follows the embedded key.
                using (RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(2048))//设定密钥长度
                {
                    //将需要加密的字符串转换成字节数组
                    byte[] inputBuffer = Encoding.UTF8.GetBytes(rawInput);

                    //将公钥导入给提供者
                    rsaProvider.FromXmlString(publicKey);

                    //计算出清除长度
                    int keySize = rsaProvider.KeySize / 8 - 11;
                    //加密长度1024bit的密钥，调用1次Encrypt方法最大支持117byte的数据的加密。超过117位会异常，因此采用下面方法进行了优化
                    //该方法是通用的，可以加密任意长度的明文。其他RSA加密解密方法类似实现即可。
                    byte[] buffer = new byte[keySize];

                    // Input is read in chunks of KeySize/8 - 11 bytes, the room PKCS#1 v1.5
                    // padding leaves. For a 2048-bit key that is 245 bytes, so 500 bytes of UTF-8
                    // become chunks of 245, 245 and 10, giving three 256-byte blocks (768 bytes
                    // before Base64).
                    using (MemoryStream msInput = new MemoryStream(inputBuffer))
                    {

                        using (MemoryStream msOutput = new MemoryStream())
                        {
                            while (true)
                            {
                                int realSize = msInput.Read(buffer, 0, keySize);
                                if (realSize <= 0)
                                {
                                    break;
                                }


                                byte[] temp1 = new byte[realSize];
                                Array.Copy(buffer, 0, temp1, 0, realSize);
                                // false selects PKCS#1 v1.5 padding, not OAEP. The padding is
                                // random, so the same input encrypts differently on each call, and
                                // each block is exactly KeySize/8 bytes long.
                                byte[] temp2 = rsaProvider.Encrypt(temp1, false);
                                msOutput.Write(temp2, 0, temp2.Length);

                            }

                            return Convert.ToBase64String(msOutput.ToArray());
                        }
                    }
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// RSA 解密（普通）
        /// </summary>
        /// <param name="encryptedInput"></param>
        /// <returns></returns>
        public static string RsaDecrypt(string encryptedInput)

        {
            if (string.IsNullOrEmpty(encryptedInput))
            {
                return string.Empty;
            }

            // Unlike RsaEncrypt, this method has no try/catch. A malformed Base64 string raises
            // FormatException and a bad block raises CryptographicException to the caller.
            using (RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(2048))//设定密钥长度
            {

                //将需要解密的字符串转换成字节数组
                byte[] inputBuffer = Convert.FromBase64String(encryptedInput);

                //将私钥导入
                rsaProvider.FromXmlString(privateKey);

                int keySize = rsaProvider.KeySize / 8;

                //不需要减11
                //不需要翻转
                byte[] buffer = new byte[keySize];
                // Ciphertext is read in whole blocks of KeySize/8 bytes with no padding allowance,
                // matching the fixed block length RsaEncrypt writes. Both sides must use the same
                // key size, or the block boundaries shift.
                using (MemoryStream msInput = new MemoryStream(inputBuffer))
                {
                    using (MemoryStream msOutput = new MemoryStream())
                    {

                        while (true)
                        {
                            int readSize = msInput.Read(buffer, 0, keySize);
                            if (readSize <= 0)
                            {
                                break;
                            }
                            byte[] temp1 = new byte[readSize];
                            Array.Copy(buffer, 0, temp1, 0, readSize);
                            byte[] temp2 = rsaProvider.Decrypt(temp1, false);
                            msOutput.Write(temp2, 0, temp2.Length);
                        }

                        // Chunks are joined before UTF-8 decoding, so a multi-byte character split
                        // across two encryption chunks comes back intact.
                        return Encoding.UTF8.GetString(msOutput.ToArray());
                    }
                }
            }
        }
    }

}
