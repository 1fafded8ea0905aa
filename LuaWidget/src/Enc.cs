/// <summary>
/// Converts text to and from a string holding one UTF-8 byte per char: encode widens each byte to a
/// char, and decode narrows each char back to a byte before UTF-8 decoding. Any encoding name
/// except "utf8" throws.
/// </summary>
public class Enc
{
    const string ENC_UTF8 = "utf8";

    public Enc()
    { 
    }

    public string encode(string s, string e)
    {             
        if (e != ENC_UTF8)
        {
            throw new System.Exception("unsupported encoding:" + e);
        }

        //valid utf8 encode
        byte[] tmpBuf = System.Text.Encoding.UTF8.GetBytes(s);

        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        for(int i = 0; i < tmpBuf.Length; i++)
        {
            // For example, "é" gives bytes 0xC3 0xA9, so encode returns the two chars U+00C3
            // U+00A9.
            sb.Append((char)tmpBuf[i]);
        }

        return sb.ToString();
    }

    public string decode(string s, string e)
    {
        if (e != ENC_UTF8)
        {
            throw new System.Exception("unsupported encoding:" + e);
        }         

        byte[] tmpBuf = new byte[s.Length];
        for(int i = 0; i < s.Length; i++)
        {
            // The cast keeps only the low 8 bits of each char.
            tmpBuf[i] = (byte)s[i];
        }

        return System.Text.Encoding.UTF8.GetString(tmpBuf);
    }
}
