/*
 * Replaces dictionary values with translations from a per-language XML file. SetDictLanguage loads
 * CurrentLanguage plus ".xml" from the Language folder under the application base directory, or
 * starts from an empty Language root when the file is absent. GetChild then finds the Module and
 * Section elements by their Name attribute. Each key that has a matching Item with a non-empty
 * Value gets that Value. When bWriteXml is set, missing Module, Section and Item elements are
 * added with the current values and the file is saved, so the file collects keys still waiting for
 * a translation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Language_Interface
{
    /// <summary>
    /// 语言接口的实现：每种语言一个XML文件，放在程序目录的Language文件夹下（如Language\en_US.xml），
    /// 内容为 Module(Name) / Section(Name) / Item(Key, Value)
    /// </summary>
    public class CInterfaceImplementer : ILanguageInter
    {
        public string CurrentLanguage { get; set; } = "zh_CN";

        public CInterfaceImplementer()
        {
        }

        public void SetDictLanguage(string sModule, string sSection, ref Dictionary<string, string> dict, bool bWriteXml)
        {
            string sFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");
            string sFile = Path.Combine(sFolder, CurrentLanguage + ".xml");
            XDocument cDoc = File.Exists(sFile) ? XDocument.Load(sFile) : new XDocument(new XElement("Language"));
            // Without bWriteXml a missing module makes GetChild return null, and the next call
            // passes that null on, so the method returns with the dictionary unchanged and the
            // file untouched.
            XElement cSection = GetChild(GetChild(cDoc.Root, "Module", sModule, bWriteXml), "Section", sSection, bWriteXml);
            if (cSection == null)
            {
                return;
            }

            // Walking a copied key list lets the loop assign dict[sKey] while it goes through the
            // keys.
            foreach (string sKey in dict.Keys.ToList())
            {
                XElement cItem = cSection.Elements("Item").FirstOrDefault(e => (string)e.Attribute("Key") == sKey);
                // An Item whose Value is empty or absent keeps the original text, and it is not
                // rewritten even when bWriteXml is set.
                if (cItem != null && !string.IsNullOrEmpty((string)cItem.Attribute("Value")))
                {
                    dict[sKey] = (string)cItem.Attribute("Value");
                }
                else if (cItem == null && bWriteXml)
                {
                    cSection.Add(new XElement("Item", new XAttribute("Key", sKey), new XAttribute("Value", dict[sKey])));
                }
            }

            if (bWriteXml)
            {
                // Save needs the folder to exist, and the document is written whenever bWriteXml
                // is set, even if nothing was added.
                Directory.CreateDirectory(sFolder);
                cDoc.Save(sFile);
            }
        }

        //按Name属性查找子节点，bCreate时没有就添加
        private static XElement GetChild(XElement cParent, string sTag, string sName, bool bCreate)
        {
            if (cParent == null)
            {
                return null;
            }
            XElement cChild = cParent.Elements(sTag).FirstOrDefault(e => (string)e.Attribute("Name") == sName);
            if (cChild == null && bCreate)
            {
                cChild = new XElement(sTag, new XAttribute("Name", sName));
                cParent.Add(cChild);
            }
            return cChild;
        }
    }
}
