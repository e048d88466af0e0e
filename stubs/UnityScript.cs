// Stand-in for the helper of the UnityScript runtime (UnityScript.Lang) that the converted scripts
// call; that runtime is not served by NuGet.
namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        /// <summary>The leading integer of the text, or 0 when there is none.</summary>
        public static int parseInt(string value)
        {
            int end = 0;
            value = value.Trim();
            if (end < value.Length && (value[end] == '-' || value[end] == '+')) end++;
            while (end < value.Length && char.IsDigit(value[end])) end++;
            int result;
            return int.TryParse(value.Substring(0, end), out result) ? result : 0;
        }
    }
}
