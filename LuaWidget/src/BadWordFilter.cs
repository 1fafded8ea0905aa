using System;
using System.IO;
using UnityEngine;
using System.Collections;
using LuaInterface;
using LuaWidget;

using System.Collections.Generic;
using AllStarProto;

/// <summary>
/// Matches bad words using per-char bit tables. A substring is only checked against hash when the
/// tables say it could be a word.
/// </summary>
public class BadWordFilter : Singleton<BadWordFilter>
{
    #region Members

    // Contains all bad words, must be > 1 char
    private HashSet<string> hash = new HashSet<string>();



    // For faster reading, we use fixed arrays rather than dictionaries
    private byte[] fastCheck = new byte[65535];
    /// <summary>
    /// Bits are set per first char: a word of length n sets bit n-2, capped at 7. "ab" sets bit 0;
    /// every word of 9 or more chars shares bit 7.
    /// </summary>
    private byte[] fastLength = new byte[65535];
    private BitArray charCheck = new BitArray(65535); // Array contains all single bad chars
    private BitArray endCheck = new BitArray(65535); // Bit Array contains all possible endchars

    /// <summary>
    /// MinWordLength starts at int.MaxValue so that the first word always lowers it.
    /// </summary>
    private int minWordLength = int.MaxValue;
    private int maxWordLength = 0;
    private string _replaceString = "*";
    private string _newWord;

    #endregion


    public BadWordFilter()
    {
        // The asset must exist: Resources.Load returns null otherwise, and reading bytes from it
        // throws.
        TextAsset asset = Resources.Load<TextAsset>("TextAsset/BadWords");
        MemoryStream content = new MemoryStream(asset.bytes);
        StreamReader reader = new StreamReader(content);

       


        List<BadWordEntity> listWord = new List<BadWordEntity>();
        string strLine =reader.ReadLine();
        while (strLine!= null)
        {
            // Each line holds words separated by '|'. "x||y" yields "x", "" and "y", and the empty
            // entry is skipped.
            string[] words = strLine.Split(new char[] { '|' });
            foreach (string strw in words)
            {
                BadWordEntity entity = new BadWordEntity();
                if (strw ==string.Empty)
                {
                    
                    continue;
                }
                entity.BadWord = strw;
                listWord.Add(entity);
            }
            strLine = reader.ReadLine();
        }
        Init(listWord);

    }

    /// <summary>
    /// Only adds to the tables, so calling it again merges the new words in. Single-char words go
    /// only to charCheck, never to hash.
    /// </summary>
    public void Init(List<BadWordEntity> badwords)
    {
        // Find min/max length of a word

        foreach (BadWordEntity word in badwords)
        {
            maxWordLength = Math.Max(maxWordLength, word.BadWord.Length);
            minWordLength = Math.Min(minWordLength, word.BadWord.Length);

            // Create a table of allowed starting chars, value defines how much we must read 
            for (int i = 0; i < 7 && i < word.BadWord.Length; i++)
            {
                // Bit i marks that some word has this char at position i. "ab" sets bit 0 on 'a'
                // and bit 1 on 'b'; positions 7 and beyond all share bit 128.
                fastCheck[word.BadWord[i]] |= (byte)(1 << i);
               
            }
            for (int i = 7; i < word.BadWord.Length; i++)
            {
                fastCheck[word.BadWord[i]] |= 128;
              
            }


            // Store all single bad chars
            if (word.BadWord.Length == 1)
            {
                charCheck[word.BadWord[0]] = true;
            }
            else // Fast lookup tables for word ending 
            {
                char firstChar = word.BadWord[0];

                // Create a table of allowed word lengths for each char
                fastLength[firstChar] |= (byte)(1 << Math.Min(7, word.BadWord.Length - 2));

                // Create a table of allowed end chars
                endCheck[word.BadWord[word.BadWord.Length - 1]] = true;

                hash.Add(word.BadWord);
            }
        }
    }


   /// <summary>
   /// Builds the same tables as Init(List&lt;BadWordEntity&gt;), but from plain strings.
   /// </summary>
   private void Init( string [] badwords)
    {
        // Find min/max length of a word
        foreach (string word in badwords)
        {

            maxWordLength = Math.Max(maxWordLength, word.Length);
            minWordLength = Math.Min(minWordLength, word.Length);

            // Create a table of allowed starting chars, value defines how much we must read 

            for (int i = 0; i < 7 && i < word.Length; i++)
            {
                fastCheck[word[i]] |= (byte)(1 << i);
            }
            for (int i = 7; i < word.Length; i++)
            {
                fastCheck[word[i]] |= 128;
            }


            // Store all single bad chars
            if (word.Length == 1)
            {
                charCheck[word[0]] = true;
            }
            else // Fast lookup tables for word ending 
            {
                char firstChar = word[0];

                // Create a table of allowed word lengths for each char
                fastLength[firstChar] |= (byte)(1 << Math.Min(7, word.Length - 2));

                // Create a table of allowed end chars
                endCheck[word[word.Length - 1]] = true;

                hash.Add(word);
            }
        }
    }

    #region Properties

    #endregion


    #region Public Methods

    /// <summary>
    /// Checks a text for any bad word
    /// </summary>
    /// <param name="text">The text to check for bad words</param>
    /// <returns>Returns true if the string contains bad words</returns>
    public bool HasBadWord(string text)
    {
        for (int i = 0; i < text.Length; ) // no increment !
        {
            // Empty text never enters the loop and gives false.

            // Optimization, non bad words should be ignored as fast as possible.

            if ((fastCheck[(int) text[i]] & 1) == 0)
            {
                while (i < text.Length - 1 && (fastCheck[(int) text[++i]] & 1) == 0) ;
            }

            // After the skip, i is at a char that can start a word, or at the last char.
            char currentChar = text[i];

            // Check for bad chars first
            if (minWordLength == 1 && charCheck[(int) currentChar])
            {
                return true;
            }

            // Bad Word length must be at least 2
            for (int j = 1; j <= Math.Min(maxWordLength, text.Length - i - 1); j++)
            {
                // j is the offset from the start, so the candidate is text[i..i+j], j+1 chars
                // long.
                char ch = text[i + j];

                // Stops once ch never appears at position j in any word; all positions from 7 on
                // share bit 7.
                if ((fastCheck[(int) ch] & (1 << Math.Min(j, 7))) == 0)
                {
                    break;
                }

                // Reaches the hash only when this length is possible for the first char and ch can
                // end a word. At j = 2 the candidate is 3 chars long and needs bit 1 in
                // fastLength.
                if (j + 1 >= minWordLength && //
                    (fastLength[(int) currentChar] & 1 << Math.Min(j - 1, 7)) > 0 &&
                    endCheck[(int) ch])
                {
                    // Now we compare the hash tables

                    string sub = text.Substring(i, j + 1);

                    if (hash.Contains(sub))
                        return true;
                }
            }

            i++;
        }

        return false;
    }


    /// <summary>
    /// Masks each found word with '*' repeated to its length, for example "abc" becomes "a**" when
    /// "bc" is listed. The result is also kept in _newWord, and empty text comes back as it is.
    /// </summary>
    public string ReplaceBadWord(string text)
    {
        // First: Trim left for faster reading, increment will be ok

        int i = 0;

        for (i = 0; i < text.Length; i++)
        {
            if ((fastCheck[(int) text[i]] & 1) == 0)
            {
                while (i < text.Length - 1 && (fastCheck[(int) text[++i]] & 1) == 0) ;
            }

            // Check for bad chars first
            if (minWordLength == 1 && charCheck[(int) text[i]])
            {
                // Replace changes every occurrence of this char in the whole text, not only the
                // one at i.
                text = text.Replace(text[i], _replaceString[0]);
            }
            else
            {
                for (int j = 1; j <= Math.Min(maxWordLength, text.Length - i - 1); j++)
                {
                    if ((fastCheck[(int) text[i + j]] & 1 << Math.Min(j, 7)) == 0)
                        break;

                    if (j + 1 >= minWordLength)
                    {
                        // Now we compare the hash tables
                        string sub = text.Substring(i, j + 1);

                        if (hash.Contains(sub))
                        {
                            char ch = _replaceString[0];
                            // PadRight makes the mask as long as the match: for j = 2 the mask is
                            // "***".
                            string replaceStr = _replaceString.PadRight(j + 1, ch);

                            // Every occurrence of sub is masked at once, not only the one at i.
                            text = text.Replace(sub, replaceStr);
                            // Together with the loop's i++, scanning resumes just after the masked
                            // word.
                            i += j;
                            break;
                        }
                    }
                }
            }
        }

        _newWord = text;
        return text;
    }
}
    #endregion


    /// <summary>
    /// One entry read from the bad-word file.
    /// </summary>
    public class BadWordEntity
    {
        public BadWordEntity()
        {

        }

        public string BadWord
        {
            get;
            set;
        }
     }
