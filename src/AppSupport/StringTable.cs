// Stand-in for the program's hidden string table. The real table is not in this source; this
// class decodes nothing. Each string call answers its own key as decimal text, and each flag
// answers one fixed value for every key.
namespace AppSupport
{
    public static class StringTable
    {
        public static string GetString(int id) => id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string CXtvlDkCPA(int id) => GetString(id);
        public static string Get(int id) => GetString(id);

        public static bool q6hvuxGDv1(int id) => true;
        public static bool IsFeatureEnabled(int id) => true;
        public static bool Check(int id) => false;
        public static bool IsDisabled(int id) => false;
        public static bool IsBlocked(int id) => false;
    }
}
