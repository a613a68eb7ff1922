/*
 * Reads the file named by the first argument and writes a sibling file with "_hex" before its
 * extension. After skipping the first line, each dash-separated decimal value on a line becomes
 * "$" plus uppercase hex.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DecToHexIn_TXT {
	class Program {
		static void Main(string[] args) {
		    if (args.Length == 0) return;

			using StreamWriter sw = new StreamWriter(Path.Combine(Path.GetDirectoryName(args[0]), Path.GetFileNameWithoutExtension(args[0]) + "_hex" + Path.GetExtension(args[0])));
            using StreamReader sr = new StreamReader(args[0]);

            // The first line is read and discarded.
            sr.ReadLine();
            string line;

            string digits = "";
            string hex = "";

            int num = 0;

            List<string> hexValues = new List<string>();


            while ((line = sr.ReadLine()) != null)
            {
                for (int i = 0; i < line.Length; i++)
                {
                    char ch = line[i];

                    if (ch != '-')
                    {
                        digits += ch;
                    }
                    else
                    {
                        num = Int32.Parse(digits);
                        // X2 pads to at least two digits: 10 gives "$0A, ", and 300 gives "$12C,
                        // ".
                        hex = "$" + num.ToString("X2") + ", ";
                        hexValues.Add(hex);
                        digits = "";
                    }
                }

                // The last value on a line has no trailing dash, so it is converted here. An empty
                // line or a trailing dash leaves digits empty and Parse throws.
                num = Int32.Parse(digits);
                hex = "$" + num.ToString("X2") + ", ";
                hexValues.Add(hex);
                digits = "";


                // Only four values are written per line, with the middle two swapped. "1-2-3-4"
                // gives "$01, $03, $02, $04, ". Fewer than four values throws, extra values are
                // dropped, and no newline separates lines.
                sw.Write(hexValues[0]);
                sw.Write(hexValues[2]);
                sw.Write(hexValues[1]);
                sw.Write(hexValues[3]);

                // Clearing resets the list so the next line's values start at index 0.
                hexValues.Clear();
            }

            sw.Close();
        }
	}
}
