namespace Torvoza.Eip
{
    public static class LanguageManager
    {
        /// <summary>
        /// The text of a form's key in the user's language. The program ships in one language, so
        /// the text given is the text shown.
        /// </summary>
        public static string GetLanguage(string strFormName, string strKey, string strText)
        {
            return strText;
        }
    }
}
