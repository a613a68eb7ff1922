using System;
using System.Collections.Generic;
using System.IO;

namespace DecToHexIn_TXT {
	class Program {
		static void Main(string[] args) {
		    if (args.Length == 0) return;

			using StreamWriter sw = new StreamWriter(Path.Combine(Path.GetDirectoryName(args[0]), Path.GetFileNameWithoutExtension(args[0]) + "_hex" + Path.GetExtension(args[0])));
            using StreamReader sr = new StreamReader(args[0]);

            // The first line is a header and is skipped.
            sr.ReadLine();
            string line;

            string temp = "";
            string hex = "";

            int num = 0;

            List<string> array = new List<string>();


            while ((line = sr.ReadLine()) != null)
            {
                for (int i = 0; i < line.Length; i++)
                {
                    char ch = line[i];

                    if (ch != '-')
                    {
                        temp += ch;
                    }
                    else
                    {
                        num = Int32.Parse(temp);
                        // X2 pads to at least two digits: 10 becomes "$0A, ", 300 becomes "$12C,
                        // ".
                        hex = "$" + num.ToString("X2") + ", ";
                        array.Add(hex);
                        temp = "";
                    }
                }

                // The last value on a line has no trailing dash, so it is converted here. An empty
                // line or a trailing dash leaves temp empty and Parse throws.
                num = Int32.Parse(temp);
                hex = "$" + num.ToString("X2") + ", ";
                array.Add(hex);
                temp = "";


                // Each line must yield at least four values, or indexing throws; values past the
                // fourth are dropped. Output order is first, third, second, fourth.
                sw.Write(array[0]);
                sw.Write(array[2]);
                sw.Write(array[1]);
                sw.Write(array[3]);

                array.Clear();
            }

            sw.Close();
        }
	}
}
