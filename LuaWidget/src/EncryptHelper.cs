/*
 * Computes MD5 digests as hex strings, either of a string's bytes or of a file's contents.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class EncryptHelper
{
    public static string MD5Encrypt(string strText)
    {
        MD5 md5 = new MD5CryptoServiceProvider();
        // Encoding.Default is the platform's default encoding, so the same text can give different
        // bytes on different platforms. The result is 32 uppercase hex digits with the dashes
        // removed.
        byte[] data = md5.ComputeHash(Encoding.Default.GetBytes(strText));

        return BitConverter.ToString(data).Replace("-", string.Empty);
    }

    public static string GetMD5HashFromFile(string fileName)
    {
        try
        {
            FileStream file = new FileStream(fileName, System.IO.FileMode.Open, FileAccess.Read);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < retVal.Length; i++)
            {
                // Unlike MD5Encrypt, the digits here are lowercase.
                sb.Append(retVal[i].ToString("x2"));
            }

            return sb.ToString();
        }catch(System.Exception e){
            // Open and read errors are logged and reported as a null return.
            Debug.LogError("GetMD5HashFromFile() fail,error:" + e.Message);
        }

        return null;                                             
    }
}
