/// <summary>
/// Computes a 32-bit FNV-1a hash over a string's UTF-16 chars.
/// </summary>
internal sealed class Fnv1aHash
{
    /// <summary>
    /// FNV-1a hash function, 0 for null
    /// </summary>
    internal static uint ComputeHash(string input)
    {
        // Multiplication wraps modulo 2^32 instead of throwing.
        unchecked
        {
            // Null stays 0, while an empty string returns the offset basis 2166136261.
            uint hash = 0;

            if (input != null)
            {
                hash = 2166136261;

                int index = 0;
                while (index < input.Length)
                {
                    hash ^= input[index];
                    hash *= 16777619;

                    index++;
                }
            }

            return hash;
        }
    }
}
