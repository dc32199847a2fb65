/*
 * Checks whether a string survives a round trip through code page 932; characters the encoding
 * cannot represent come back changed, giving true.
 */
using System.Text;

public class clsString
{
    /// 指定した文字列がシフトJISの範囲内かを調べる
    //-------------------------------------------------------------------------------------
    public bool IsNotShiftJis(string checkString)
    {
        //文字列の取得
        byte[] bytBuffer = Encoding.GetEncoding(932).GetBytes(checkString);
        //再度文字列に変換
        string strBuffer = Encoding.GetEncoding(932).GetString(bytBuffer);
        if (checkString != strBuffer)
        {
            return true;
        }
        return false;
    }
}
