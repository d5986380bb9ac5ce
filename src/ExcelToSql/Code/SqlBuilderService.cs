/*
 * Keeps SQL templates and their column maps in one XML file in the program's startup folder,
 * stored as a serialized list of MTempAllInfo. Every public method reads the whole file through
 * Load. Save and DeleteTempLate then rewrite the whole list through Write, so the file is the only
 * state shared between calls.
 */
using SqlBuilder.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SqlBuilder.Code
{
    /// <summary>
    /// The template store: every template with its maps in one XML file beside the program.
    /// </summary>
    public static class SqlBuilderService
    {
        private static XmlSerializer _serializer = new XmlSerializer(typeof(List<MTempAllInfo>));
        private static string _fileName = Path.Combine(Application.StartupPath, "SqlTemplates.xml");

        private static List<MTempAllInfo> Load()
        {
            // A missing file reads as an empty store, so the first Save creates it.
            if (!File.Exists(_fileName))
            {
                return new List<MTempAllInfo>();
            }
            using (FileStream stream = File.OpenRead(_fileName))
            {
                return (List<MTempAllInfo>)_serializer.Deserialize(stream);
            }
        }

        public static List<MSQLTemplate> QueryTempLates(string name)
        {
            // The match is a case-sensitive substring test on the template name, and an empty name
            // returns every template.
            return Load().Select(x => x.SQLTemplate).Where(x => x.name.Contains(name)).ToList();
        }

        public static MTempAllInfo QueryAllInfo(string id)
        {
            // Returns null when no template has that id.
            return Load().FirstOrDefault(x => x.SQLTemplate.id == id);
        }

        public static string Save(MTempAllInfo info)
        {
            try
            {
                List<MTempAllInfo> all = Load();
                if (string.IsNullOrEmpty(info.SQLTemplate.id))
                {
                    // A new id is one more than the largest numeric id, and DefaultIfEmpty makes
                    // an empty store start at 1. Example: ids 3 and 7 give 8.
                    info.SQLTemplate.id = (all.Select(x => int.Parse(x.SQLTemplate.id)).DefaultIfEmpty().Max() + 1).ToString();
                }
                foreach (MSQLMap map in info.SQLMap)
                {
                    map.templateId = info.SQLTemplate.id;
                    if (string.IsNullOrEmpty(map.id))
                    {
                        map.id = Guid.NewGuid().ToString("N");
                    }
                }
                int index = all.FindIndex(x => x.SQLTemplate.id == info.SQLTemplate.id);
                if (index < 0)
                {
                    all.Add(info);
                }
                else
                {
                    all[index] = info;
                }
                Write(all);
                return info.SQLTemplate.id;
            }
            catch (Exception)
            {
                // Any failure, including a stored id that is not a number, returns an empty string
                // instead of an id.
                return string.Empty;
            }
        }

        public static void DeleteTempLate(string id)
        {
            List<MTempAllInfo> all = Load();
            all.RemoveAll(x => x.SQLTemplate.id == id);
            Write(all);
        }

        private static void Write(List<MTempAllInfo> all)
        {
            using (FileStream stream = File.Create(_fileName))
            {
                _serializer.Serialize(stream, all);
            }
        }
    }
}
