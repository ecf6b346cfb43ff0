/*
 * Recognises a text format registered as RENVOFEN_MICAPS_ISOLINE, answering "yes" or "no" from an
 * XML flag or a header line, while the file-name test answers "no". The header test splits the
 * line with ToStringArray, which returns the tokens with their count in slot 0. getNextLine reads
 * from a StreamReader and skips empty lines.
 */
using System;
using System.IO;

namespace renvofen.micaps3
{
    public class IsolineTestFormat:TestFormatClass

    {
        public IsolineTestFormat()
        {
            deployPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "/modual/isoline";
            registeredName="RENVOFEN_MICAPS_ISOLINE";
        
        }
        /// <summary>
        /// Tokens are runs of digits, letters, '.', '-' or characters above 128, and anything else
        /// separates them. Only the first 100 characters are scanned. For example, "diamond 4 x"
        /// gives ["3","diamond","4","x",null,...].
        /// </summary>
        public static  string[] ToStringArray(string line)
        {
            string[] tokens = new string[100];
            int start = -1;
            bool inToken = false;
            // Slot 0 is kept for the count, so tokens are stored from index 1.
            int slot = 1;
            int scanLength;
            if (line.Length > 100) scanLength = 100;
            else scanLength = line.Length;

            for (int i = 0; i < scanLength; i++)
            {
                if ((line[i] >= '0' && line[i] <= '9') || line[i] == '.' || line[i] == '-' || ((line[i] >= 'a' && line[i] <= 'z') || (line[i] >= 'A' && line[i] <= 'Z') || line[i] > 128))
                {
                    if (!inToken)
                    {
                        inToken = true; start = i;
                    }

                }
                else
                {
                    if (inToken)
                    {
                        inToken = false;
                        tokens[slot] = line.Substring(start, i - start);
                        slot++;
                    }
                }
            }
            if (inToken)
            {
                // Flushes the token still open at the end of the scanned characters.
                tokens[slot] = line.Substring(start, scanLength - start); slot++;
            }
            // The count is slot - 1 because slot started at 1: two tokens leave slot at 3, giving
            // "2".
            tokens[0] = Convert.ToString(slot - 1);
            return tokens;
        }
        public override string TestFormatByFileName(string filename)
        {
            return "no";
        }

        public string getNextLine(StreamReader  fileReader)
        {
            string tempLine = fileReader.ReadLine();
            if (tempLine == null )
            {
                return null;
            }
            // Only lines of length zero are skipped, so a whitespace-only line is returned.
            // Reaching the end of the stream returns null.
            while (  tempLine.Length < 1)
            {
                tempLine = fileReader.ReadLine();
                if (tempLine == null) return null;
            }
            return tempLine;
        
        }

        public override string TestFormatByXmlFlag(string xmlFlag)
        {

            // The comparison is exact and case-sensitive.
            if (xmlFlag == "RENVOFEN_MICAPS_ISOLINE") return "yes";

            return "no";
                 
        }

        public override string TestFormatByHeader(string header)
        {
            string answer = "no";
            string[] tokens = ToStringArray(header);
            if (tokens.Length <2)
            {
                answer = "no"; return answer;
            }
            // A count of "0" means no tokens, so tokens[1] would be null.
            if (tokens[0] == "0") return answer;
            // Matches only when the first token is the format keyword (any case) and the second
            // token is exactly "4"; tokens[2] is null when the header has a single token.
            if (tokens[1].Trim().ToUpper() == "DIAMOND"  && tokens[2] != null && tokens[2].Trim() == "4")
            {
                answer = "yes";
            }

            return answer;
        }

    }
}
