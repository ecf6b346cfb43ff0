/*
 * Prints the module's registered name and deploy path, then answers each argument: an existing
 * file is tested by its name and, on "no", by the first line getNextLine reads from it; any other
 * argument is tested as an XML flag.
 */
using System;
using System.IO;

namespace renvofen.micaps3
{
    // Stands in for the host program: it creates the module and asks it about each argument.
    public class Program
    {
        public static void Main(string[] args)
        {
            IsolineTestFormat module = new IsolineTestFormat();
            Console.WriteLine(module.registeredName);
            Console.WriteLine(module.deployPath);
            foreach (string arg in args)
            {
                string answer;
                if (File.Exists(arg))
                {
                    answer = module.TestFormatByFileName(arg);
                    if (answer == "no")
                    {
                        using (StreamReader fileReader = new StreamReader(arg))
                        {
                            string header = module.getNextLine(fileReader);
                            // A null line from getNextLine is answered "no" here rather than being
                            // passed on to TestFormatByHeader.
                            answer = header == null ? "no" : module.TestFormatByHeader(header);
                        }
                    }
                }
                else answer = module.TestFormatByXmlFlag(arg);
                Console.WriteLine(arg + ": " + answer);
            }
        }
    }
}
