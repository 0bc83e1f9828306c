/*
 * Writes text resources embedded in the running assembly to disk as files for one application
 * type. ScriptScripts gathers the resource names ending in .sql, .txt and .vbs through
 * ReadEmbeddedResources and hands each list to SchrijfBestanden. That method keeps names under the
 * fixed resource root whose first segment is the lowercased application type, and turns the
 * remaining dot-separated segments into a folder path and a file name. SchrijfBestand then creates
 * the folder and writes the text that GetEmbeddedFile reads.
 */
using TalviNix.Configuratiebeheer.Enumeraties;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Reflection;

namespace TalviNix.Configuratiebeheer.BL
{
    class clsScripts
    {
        /// <summary>
        /// Prefix of the manifest resource names that get written; names outside it are ignored
        /// even when their extension matches.
        /// </summary>
        private const string c_ResourcesRoot = "Ixtavo.Configuratiebeheer.Sql";

        public clsScripts()
        {

        }

        public static void ScriptScripts(ApplicationType applicatieType, string locatie)
        {
            SchrijfBestanden(applicatieType, ReadEmbeddedResources(".sql"), locatie);
            SchrijfBestanden(applicatieType, ReadEmbeddedResources(".txt"), locatie);
            SchrijfBestanden(applicatieType, ReadEmbeddedResources(".vbs"), locatie);
        }

        private static void SchrijfBestanden(ApplicationType applicatieType, List<string> lijst, string locatie)
        {
            foreach (string bestand in lijst.Where(n => n.StartsWith(c_ResourcesRoot)))
            {
                // Schrijf de bestanden naar de juiste locatie
                string[] s = bestand.Substring(c_ResourcesRoot.Length + 1).Split('.');
                // The root and the dot after it are stripped before splitting, so s[0] is the
                // application segment, compared case-sensitively with the lowercased enum name.
                if (s[0].Equals(applicatieType.ToString().ToLower()))
                {
                    // The last two segments form the file name, so the written name has exactly
                    // one dot.
                    string bestandsnaam = string.Format("{0}.{1}", s[s.Length - 2], s[s.Length - 1]);
                    string pad = locatie;

                    bool nieuwePad = true;
                    // The middle segments build the folder. A plain segment adds a subfolder; a
                    // segment that starts with an underscore adds a subfolder after a plain one
                    // and otherwise extends the previous folder name with a dot, with all its
                    // underscores removed. For example, s = [app, Scripts, _v1, _2, create, sql]
                    // gives locatie\Scripts\v1.2\create.sql.
                    for (int i = 1; i < s.Length - 2; i++)
                    {
                        if (s[i].StartsWith("_"))
                        {
                            if (nieuwePad)
                            {
                                // Onderpad ingeven
                                pad += "\\" + s[i].Replace("_", "");
                                nieuwePad = false;
                            }
                            else
                            {
                                // Subpad ingeven
                                pad += "." + s[i].Replace("_", "");
                            }
                        }
                        else
                        {
                            pad += "\\" + s[i];
                            nieuwePad = true;
                        }
                    }
                    SchrijfBestand(Path.Combine(pad, bestandsnaam), bestand);
                }
            }
        }

        private static void SchrijfBestand(string bestand, string resourceNaam)
        {
            if (!Directory.Exists(Path.GetDirectoryName(bestand)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(bestand));
            }
            // Existing files are overwritten, and Encoding.Default is used both for reading the
            // resource and for writing the file.
            File.WriteAllText(bestand, GetEmbeddedFile(resourceNaam), Encoding.Default);
        }
        internal static string GetEmbeddedFile(string bestandResource)
        {
            string file = string.Empty;

            // An empty resource name gives an empty result without opening a stream.
            if (bestandResource != string.Empty)
            {
                using (Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream(bestandResource))
                {
                    using (StreamReader sr = new StreamReader(input, Encoding.Default))
                    {
                        file = sr.ReadToEnd();
                    }
                }
            }
            return file;
        }


        /// <summary>
        /// Matches by suffix only, so the list can include names under any root; the filtering by
        /// root happens in SchrijfBestanden.
        /// </summary>
        public static List<string> ReadEmbeddedResources(string resourceType)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            List<string> lijst = new List<string>();

            foreach (string resourceName in assembly.GetManifestResourceNames()
                                     .Where(name => name.EndsWith(resourceType)))
            {
                lijst.Add(resourceName);
            }
            return lijst;
        }

    }
}
