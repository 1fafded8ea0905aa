/*
 * Turns a story script into dialogue lines, each starting with a bracketed header, and hands them
 * out one by one. The first GetNextLine call parses _Content: ParseContent2List cuts the text into
 * header-led lines, and ParseLine turns each header into a role ID, event type and argument. Later
 * calls advance _LineIndex over the cached list. Reset rewinds the index without parsing again,
 * and FirstLine reports whether exactly one line has been handed out.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

public class TalkSection
{
    public String                   _Content;
     List<TalkLineData>         _TalkLines;
     int                        _LineIndex;
     bool                       _HaveParsed;

    /// <summary>
    /// A match is a bracketed header plus the text after it, through the newline; '.' does not
    /// cross newlines, so header and text must share one line, and lines with no header are
    /// dropped.
    /// </summary>
    string sRegexLine = @"\[.*?\].*?\n";
    string sRegexArg = @"\[.*?\]";

    public TalkSection( String content )
    {
        _Content = content;
    }

    private List<string> ParseContent2List( string content )
    {
        List<string> lines = new List<string>();

        MatchCollection matches = Regex.Matches( content, sRegexLine, RegexOptions.Multiline );
        foreach( Match match in matches )
        {
            lines.Add( match.Value );
        }

        //处理非换行结束语句
        if ( !content.EndsWith( "\n" ) && Regex.IsMatch( content.Substring( content.LastIndexOf( "\n" ) + 1 ), sRegexArg ) )
        {
            // The last line has no trailing newline, so sRegexLine cannot match it; it is added
            // here if it holds a header. For "[1]Hi\n[2]Bye" the regex gives "[1]Hi\n" and this
            // adds "[2]Bye". Text with no newline at all is added whole.
            if ( content.LastIndexOf( "\n" ) == -1 )
            {
                lines.Add( content );
            }
            else
            {
                int start = content.LastIndexOf( "\n" );
                string line = content.Substring( start + 1, content.Length - start - 1 );
                lines.Add( line );
            }
        }
        return lines;
    }

    private TalkLineData ParseLine( List<string> lines, int index )
    {
        if ( index >= 0 && index < lines.Count )
        {
            string line = lines[index];
            Match match = Regex.Match( line, sRegexArg, RegexOptions.Singleline );
            string arg = match.Value;
            // An empty header is treated as role 0, since "000000" parses to 0.
            if ( arg == "[]" )
            {
                arg = "000000";
            }
            // The line text keeps its trailing newline when it had one.
            string content = line.Substring( match.Length );

            arg = arg.Replace( "[", string.Empty ).Replace( "]", string.Empty );

            // The header reads "ID" or "ID-Type:Arg". "[3-1:5]" gives role 3, ENUMLE_SHOWROLE and
            // argument "5". "[3]" gives role 3, ENUMLE_NONE and argument "3". "[3-1]" has no
            // colon, so it logs an error and stays ENUMLE_NONE.
            string[] args = arg.Split( new char[] { '-' } );
            string ID = string.Empty;
            string Type = string.Empty;
            if ( args.Length > 0 )
            {
                ID = args[0];
                // Convert.ToInt32 throws FormatException on a non-numeric ID, and so does the
                // event number below.
                int roleKey = Convert.ToInt32( ID );
                string showMoveArg = roleKey.ToString();

                TalkLineData.ENUMLINEEVENT lineType = TalkLineData.ENUMLINEEVENT.ENUMLE_NONE;
                if ( args.Length > 1 )
                {
                    Type = args[1];

                    string[] strs = Type.Split( new char[] { ':' } );
                    if ( strs.Length > 1 )
                    {
                        string enumerator = strs[0];
                        showMoveArg = strs[1];
                        lineType = ( TalkLineData.ENUMLINEEVENT )Convert.ToInt32( enumerator );
                    }
                    else
                    {
                        lineType = TalkLineData.ENUMLINEEVENT.ENUMLE_NONE;
                        ATrace.Log( "Story Talk Data arg parse Error", "StroyTalkData" );
                    }
                }

                TalkLineData data = new TalkLineData( roleKey, lineType, showMoveArg, content );
                return data;
            }
        }
        return null;
    }

    private List<TalkLineData> ParseStory( string content )
    {
        List<TalkLineData> dats = new List<TalkLineData>();
        List<string> lines = ParseContent2List( content );

        // An empty parse gets a single placeholder line for role 0, so the list is never empty.
        if ( lines.Count == 0 )
        {
            lines.Add( "[0]Load Error!" );
        }

        int index = 0;
        foreach ( string s in lines )
        {
            TalkLineData res = ParseLine( lines, index );
            dats.Add( res );
            index++;
        }
        return dats;
    }

    public bool GetNextLine( out TalkLineData data )
    {
        // Parsing happens once per instance; Reset leaves _HaveParsed set, and changing _Content
        // after the first call has no effect.
        if ( !_HaveParsed )
        {
            _HaveParsed = true;
            _TalkLines = ParseStory( _Content );
        }

        data = null;
        if ( _LineIndex >= 0 && _LineIndex < _TalkLines.Count )
        {
            data = _TalkLines[_LineIndex];
            _LineIndex++;
        }

        //标记剧情已经表演完毕
        if ( _LineIndex >= _TalkLines.Count )
        {
            return true;
        }

        return false;
    }

    public void Reset()
    {
        _LineIndex = 0;
    }

    /// <summary>
    /// True only right after the first line has been returned, when _LineIndex is 1.
    /// </summary>
    public bool FirstLine()
    {
        if ( _LineIndex == 1 )
        {
            return true;
        }
        return false;
    }
}
