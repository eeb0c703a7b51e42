using ForisLib;

namespace PelmeRo
{
    /// <summary>
    /// The interface language and the menu captions in it. The language is kept in Foris.Language,
    /// so the next quote is asked for in the language chosen here.
    /// </summary>
    static class CurrentLanguage
    {
        public enum Language
        {
            Russian,
            English
        }

        public static Language CurrentLang
        {
            get { return (Language)Foris.Language; }
            set { Foris.Language = (Foris.Languages)value; }
        }

        static string Pick(string russian, string english)
        {
            return CurrentLang == Language.English ? english : russian;
        }

        public static string LangMenuCaption { get { return Pick("Выбор языка", "Language"); } }

        public static string LangUpperItemCaption { get { return Pick("Русский", "Russian"); } }

        public static string LangLowerItemCaption { get { return "English"; } }

        public static string SendMenuCaption { get { return Pick("Отправить цитату", "Send quote"); } }

        public static string SendUpperItemCaption { get { return Pick("Копировать в буфер", "Copy to clipboard"); } }

        public static string SendLowerItemCaption { get { return "SMS"; } }
    }
}
