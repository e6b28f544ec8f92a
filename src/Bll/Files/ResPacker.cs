/*
 * Writes a dictionary of named values into a .resources file with ResourceWriter, and reads such a
 * file back into a dictionary with ResourceReader. The two methods round-trip a set of resources.
 */
using System.Collections;
using System.Collections.Generic;
using System.Resources;

namespace LuckyDraw.Bll.Files
{
    /// <summary>
    /// Packs named values into one .resources file and reads them back.
    /// </summary>
    public static class ResPacker
    {
        public static void Pack(Dictionary<string, object> resources, string filePath, bool overwrite)
        {
            // Without overwrite, an existing file is left untouched and nothing is written.
            if (!overwrite && System.IO.File.Exists(filePath))
            {
                return;
            }
            // Disposing the writer is what generates and closes the file, so the resources are on
            // disk only after this block ends.
            using (ResourceWriter writer = new ResourceWriter(filePath))
            {
                foreach (KeyValuePair<string, object> item in resources)
                {
                    writer.AddResource(item.Key, item.Value);
                }
            }
        }

        public static Dictionary<string, object> GetAllResources(string filePath)
        {
            Dictionary<string, object> resources = new Dictionary<string, object>();
            using (ResourceReader reader = new ResourceReader(filePath))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    resources.Add((string)entry.Key, entry.Value);
                }
            }
            return resources;
        }
    }
}
