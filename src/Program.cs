using System;
using System.IO;

/*
 * This is a version string generator.
 *
 * It works as follows:
 *
 *    path_to_vgen.exe path_to_version_file path_to_output_file
 *
 * path_to_version_file supplies basic truth about the current version -- one liner textual string
 * with three ':'-separated fields, the first of which is the version.
 * vgen.exe stores its output in path_to_output_file, as a C# constant.
 */

namespace VersionGenerator
{
	internal class Program
	{
		private static void Main(string[] args)
		{
			string src = args[0];
			string dst = args[1];

			using (var sr = File.OpenText(src))
			{
				string line;

				if ((line = sr.ReadLine()) != null)
				{
					string[] parts = line.Split(':');

					// Exactly three fields are required; otherwise nothing is written and the
					// output file is left as it was.
					if (parts.Length == 3)
					{
						String version = parts[0].Trim();

						using (var sw = new StreamWriter(File.Open(dst, FileMode.Create)))
						{
							// Doubled braces are literal braces in String.Format; the version is
							// inserted unescaped, so a quote or backslash in it would break the
							// generated C#.
							sw.Write(String.Format("internal static class Const \r\n{{\r\n\tinternal const string Version = \"{0}\";\r\n}}\r\n", version));
						}
					}
				}
			}
		}
	}
}
