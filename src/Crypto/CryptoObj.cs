using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace GCalEditor.Crypto
{
    /// <summary>
    /// Holds one random TripleDES key and IV for its whole lifetime, so text encrypted by one
    /// instance can only be decrypted by that same instance.
    /// </summary>
    public class CryptoObj
    {
        private byte[] DesKey;   //暗号化に使用する共通鍵
        private byte[] DesIV;    //暗号化に使用する初期化ベクタ

        /// <summary>
        /// The key and IV come from a new provider, so they differ on every construction and are
        /// never persisted.
        /// </summary>
        public CryptoObj()
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            DesKey = des.Key;
            DesIV = des.IV;
        }

        public string Encrypto(string str)
        {
            //文字列をバイト型配列に変換
            byte[] bytes = Encoding.Unicode.GetBytes(str);

            //暗号化するためのインスタンス
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            //暗号化したデータを書き出すためのストリーム(メモリ)
            MemoryStream msEnc = new MemoryStream();

            // Only Close flushes the final padded block, so the close must come before reading
            // msEnc.
            CryptoStream encStream = new CryptoStream(
                msEnc, des.CreateEncryptor(DesKey, DesIV), CryptoStreamMode.Write);

            //書き込み
            encStream.Write(bytes, 0, bytes.Length);
            encStream.Close();   //ストリームを閉じる

            //暗号化したデータを取得
            byte[] cryptData = msEnc.ToArray();
            msEnc.Close();

            // Base64, so every ciphertext byte survives the trip through the string to Decrypto.
            return System.Convert.ToBase64String(cryptData);
        }
        /// <summary>
        /// Decrypts the Base64 ciphertext given, as Encrypto of this same instance returned it.
        /// </summary>
        public string Decrypto(string str)
        {
            //バイト型配列に変換
            byte[] bytes = System.Convert.FromBase64String(str);

            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            //復号化したデータを書き出すためのストリーム
            MemoryStream msDec = new MemoryStream();

            CryptoStream decStream = new CryptoStream(
                msDec, des.CreateDecryptor(DesKey, DesIV), CryptoStreamMode.Write);

            //暗号化したデータを送る
            decStream.Write(bytes, 0, bytes.Length);
            decStream.Close();

            //復号化したデータを取得
            byte[] dec = msDec.ToArray();
            msDec.Close();

            return Encoding.Unicode.GetString(dec, 0, dec.Length);
        }
    }
}
