// FNV1a String Hash Algorithm
internal sealed class StringHashHelper {
    internal static uint ComputeStringHash(string s) {
        uint hash = 2166136261U;
        if (s != null) {
            for (int i = 0, loopTo = s.Length - 1; i <= loopTo; i++)
                hash = (s[i] ^ hash) * 16777619U;
        }
        return hash;
    }
}
