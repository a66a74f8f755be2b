/*
 * Loads an XML text file and returns the inner text of each Text element that matches a page,
 * group, item and language, one object per match.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace pRoMiSeLanguage
{
    public class Language_Data
    {
        public string Lang;
    }

    public class pRoMiSeLanguage
    {
        // The texts of a page's group in a language, in file order; itemId -1 takes every item.
        public static List<Language_Data> ListLangInfo(int pageId, int groupId, int itemId, int langId, string path)
        {
            XmlDocument doc = new XmlDocument();
            // Backslashes in the path become the host's directory separator before loading.
            doc.Load(path.Replace('\\', Path.DirectorySeparatorChar));
            // The ids go into the XPath as plain integers, so with 5 the test 5=-1 is false and
            // @ItemID must equal 5.
            string xpath = string.Format("/Language/Text[@PageID={0} and @GroupID={1} and ({2}=-1 or @ItemID={2}) and @LangID={3}]",
                pageId, groupId, itemId, langId);
            List<Language_Data> list = new List<Language_Data>();
            foreach (XmlNode node in doc.SelectNodes(xpath))
            {
                Language_Data data = new Language_Data();
                data.Lang = node.InnerText;
                list.Add(data);
            }
            return list;
        }
    }
}
