using System.Collections.Generic;

namespace Language_Interface
{
    /// <summary>
    /// 多语言接口：当前语言与按模块/段翻译的字典
    /// </summary>
    public interface ILanguageInter
    {
        /// <summary>
        /// 当前语言，enumLanuage的名称，如"zh_CN"
        /// </summary>
        string CurrentLanguage { get; set; }

        /// <summary>
        /// 用当前语言的译文替换dict中的值，没有译文的键保持原值；bWriteXml时把键和值写入语言文件供翻译
        /// </summary>
        void SetDictLanguage(string sModule, string sSection, ref Dictionary<string, string> dict, bool bWriteXml);
    }
}
